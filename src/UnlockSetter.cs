/*
 * On start, seeds saved progress and copies it into StaticVariables. An empty unlock string gets a
 * default with only the first gun unlocked, and stored level counts of 0 become 1 for both level
 * tracks. LockALLGuns resets the same keys to that starting state. UNLockALLGuns unlocks
 * everything and sets the score to 200000.
 */
using UnityEngine;

public class UnlockSetter : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StaticVariables._unlockedGuns = PlayerPrefs.GetString("UnlockedGuns");

		if(StaticVariables._unlockedGuns == null || StaticVariables._unlockedGuns == string.Empty)
		{
			StaticVariables._unlockedGuns = "1_0_0_0_0_0_0";
			PlayerPrefs.SetString("UnlockedGuns",StaticVariables._unlockedGuns);
		}

		StaticVariables._unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 is treated as a first run and level
		// 1 is unlocked.
		if(StaticVariables._unlockedLevels == 0)
		{
			StaticVariables._unlockedLevels = 1;
			PlayerPrefs.SetInt("UnlockedLevels",StaticVariables._unlockedLevels);
		}

		StaticVariables._unlockedLevels1 = PlayerPrefs.GetInt("UnlockedLevels1");
		if(StaticVariables._unlockedLevels1 == 0)
		{
			StaticVariables._unlockedLevels1 = 1;
			PlayerPrefs.SetInt("UnlockedLevels1",StaticVariables._unlockedLevels1);
		}

		// The score is only read here; it is never seeded.
		StaticVariables._scoreVal = PlayerPrefs.GetInt("ScoreVal");

	}

	void LockALLGuns ()
	{
		
		StaticVariables._unlockedGuns = "1_0_0_0_0_0";
		
		PlayerPrefs.SetString("UnlockedGuns",StaticVariables._unlockedGuns);
		
		StaticVariables._unlockedLevels = 1;
		
		PlayerPrefs.SetInt("UnlockedLevels",StaticVariables._unlockedLevels);

		StaticVariables._unlockedLevels1 = 1;
		
		PlayerPrefs.SetInt("UnlockedLevels1",StaticVariables._unlockedLevels1);
	}
	void UNLockALLGuns ()
	{
		PlayerPrefs.SetInt("ScoreVal",200000);
		
		// Six ones is the exact string GunSelection.Update compares against to keep every gun
		// playable.
		StaticVariables._unlockedGuns = "1_1_1_1_1_1";
		
		PlayerPrefs.SetString("UnlockedGuns",StaticVariables._unlockedGuns);
		
		// 15 matches the top level in the menu pickers, so every level becomes selectable on both
		// tracks.
		StaticVariables._unlockedLevels = 15;
		
		PlayerPrefs.SetInt("UnlockedLevels",StaticVariables._unlockedLevels);

		StaticVariables._unlockedLevels1 = 15;
		
		PlayerPrefs.SetInt("UnlockedLevels1",StaticVariables._unlockedLevels1);
	}
}
