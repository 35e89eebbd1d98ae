using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject[] _levels;
	public GameObject[] _playerPos;
	public GameObject _spotLights;
	public GameObject _LightsParent;
	public int targetedCount;
	public string _text;
	
	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
		
	}



	/// <summary>
	/// -1 maps to the first level; any other index must be within _levels.
	/// </summary>
	public void SetLevel (int levelNumber)
	{
		if(levelNumber == -1)
			levelNumber = 0;

		_levels[levelNumber].SetActive(true);

		// Shows the text that LevelTextandtarget built when its level object was enabled.
		GameManager._manager._description.text = _text;
		GameManager._manager._description1.text = string.Empty;
	}
	
	/// <summary>
	/// Only hits named "Target" lower the count, and the hit that brings it to zero schedules the
	/// win call.
	/// </summary>
	public void CheckWin (string name)
	{
		if(name =="Target")
		{
			print ("Targt Count" +targetedCount);
			targetedCount --;
			print ("After Shoot target" +targetedCount);
		}

		if(name =="Target" && targetedCount == 0)
		{
			// The win is delayed 3 seconds after the last target.
			Invoke("LevelWinCall",3);
		}

		GameManager._manager._targetVal.text = targetedCount.ToString();
	}

	public void LevelWinCall ()
	{
		GameManager._manager.LevelWin();
	}
}
