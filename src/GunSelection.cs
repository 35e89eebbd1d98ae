/*
 * Drives the gun selection screen. It loads the saved unlock flags and score, then shows the
 * selected gun with its stats and highlighted name. For a locked gun it swaps the play button for
 * a cost badge. Unlock state is a string of 0/1 flags separated by underscores, kept in
 * PlayerPrefs and mirrored in StaticVariables. BUYGUN spends score and rewrites that string, then
 * reruns CheckGunsStatus and SetGun. Start also keeps a persisted visit counter and offers an
 * unlock-all purchase on every third visit.
 */
using UnityEngine;

public class GunSelection : MonoBehaviour {

	public GUITexture[] _gunNames;
	public Texture[] _gunProperties;
	public Texture[] _gunCost;
	public GUITexture _gunPropertieTarget;
	public GUITexture _gunBuyTargetTexture;
	public GameObject[] _guns;

	public GUIText _scoreText;

	Color _defaultColor;
	
	int score;
	/// <summary>
	/// One 0/1 flag per gun, indexed like _guns; only the first five entries are read or written
	/// here.
	/// </summary>
	public int[] _unlockedGuns = new int[5];
	public int[] _guncosts = new int[5];

	public MoveUIBase _playButton;

	private int GunSelectionIndex = 0;

	// Use this for initialization
	void Start () {

		StaticVariables._unlockedGuns = PlayerPrefs.GetString("UnlockedGuns");
		_gunNames[0].color = Color.green;
		_defaultColor = _gunNames[4].guiTexture.color;
		StaticVariables._selectedGunNumber = 0;
		// CheckGunsStatus has to run before SetGun, because SetGun reads _unlockedGuns to choose
		// between the cost badge and the play button.
		CheckGunsStatus();
		SetGun();

		GunSelectionIndex = PlayerPrefs.GetInt("GunSelectionIndex");
		
		// The counter is persisted, so a stored 2 becomes 3 here and the offer below is shown.
		GunSelectionIndex ++;

		RequestToBuyAllGuns(GunSelectionIndex);
	}

	void RequestToBuyAllGuns (int _gSelectionIndex)
	{
		PlayerPrefs.SetInt("GunSelectionIndex",_gSelectionIndex);

		// Multiples of three trigger the dialog, e.g. 3, 6, 9; the new count is saved either way.
		if(_gSelectionIndex % 3 == 0)
		{
			MobileNativeDialog dialog = new MobileNativeDialog("Unlock All GUNS", "Do you want to Unlock All GUNS?");
			dialog.OnComplete += OnDialogClose;
			Debug.Log("Unlock All GUNS");
		}
	}

	void OnDialogClose(MNDialogResult result) {
		switch (result) {
			case MNDialogResult.YES:
			Debug.Log ("Yes button pressed");
			// YES starts a purchase of the second entry in the SKU list; NO only logs.
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[1]);			
			break;
			case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
		
	}

	void SetGun ()
	{
		// If the selected gun is already active, nothing is reset, so its slide-in animation does
		// not restart.
		if(_guns[StaticVariables._selectedGunNumber].activeInHierarchy)
		{
			return;
		}
		//resetting gun transform
		for (int i = 0; i < _guns.Length; i++) {
			_guns[i].transform.localPosition = Vector3.zero;
		}


		for (int i = 0; i < _guns.Length; i++) {
			if(i == StaticVariables._selectedGunNumber)
			{
				if(!_guns[StaticVariables._selectedGunNumber].activeInHierarchy)
				{
					// MoveFrom places the gun at local x 0.8 and slides it back to its zeroed
					// position over one second.
					iTween.MoveFrom(_guns[StaticVariables._selectedGunNumber],iTween.Hash("x",.8,"local", true, "time",1,"easetype", iTween.EaseType.linear));
				}

				if(_unlockedGuns[i] == 0)
				{
					_gunBuyTargetTexture.texture = _gunCost[i];
					_gunBuyTargetTexture.enabled = true;

					_playButton.Reverse();
				}
				else
				{
					_playButton.CallStart();

					_gunBuyTargetTexture.enabled = false;
				}

				_guns[i].SetActive(true);
				_gunNames[i].guiTexture.color = Color.white;
				_gunPropertieTarget.texture = _gunProperties[i];
			}
			else
			{
				_guns[i].SetActive(false);
				_gunNames[i].guiTexture.color = _defaultColor;
			}
		}
	}

	void CheckGunsStatus ()
	{
		if(StaticVariables._unlockedGuns != null)
		{
			// Only the first five parts are parsed, e.g. "1_0_0_0_0_0" gives flags 1,0,0,0,0.
			string[] flags = StaticVariables._unlockedGuns.Split('_');
			
			for (int i = 0; i < 5; i++) {
				_unlockedGuns[i] = int.Parse(flags[i]);
			}

			score = PlayerPrefs.GetInt("ScoreVal");

			_scoreText.text = score.ToString();
		}
	}

	void BUYGUN ()
	{
		// A purchase happens only when the score covers the cost; otherwise nothing changes.
		if(score >= _guncosts[StaticVariables._selectedGunNumber])
		{

			score -= _guncosts[StaticVariables._selectedGunNumber];

			PlayerPrefs.SetInt("ScoreVal",score);

			_unlockedGuns[StaticVariables._selectedGunNumber] = 1;

			string newString = string.Empty;

			// Each flag is followed by an underscore, e.g. flags 1,1,0,0,0 give "1_1_0_0_0_".
			for (int i = 0; i < 5; i++) {
				newString = newString + _unlockedGuns[i].ToString() + "_";
			}
			StaticVariables._unlockedGuns = newString;

			PlayerPrefs.SetString("UnlockedGuns",StaticVariables._unlockedGuns);

			_playButton.CallStart();

			_gunBuyTargetTexture.enabled = false;

			// This re-reads the score just saved and refreshes the score text.
			CheckGunsStatus();

			SetGun();
		}
	}

	void Update () {
		

		// While the stored flags equal six ones, the play button is kept active and the cost badge
		// hidden.
		if (PlayerPrefs.GetString("UnlockedGuns") == "1_1_1_1_1_1") {
			for (int i = 0; i < _guns.Length; i++) {
				_playButton.CallStart();
				_gunBuyTargetTexture.enabled = false;
			}
		}

	}
}
