/*
 * Runs the main menu: a singleton camera rig eases toward the anchor of the active page, with page
 * animations, particle highlights and two level pickers. Each click handler sets a new target
 * anchor and swaps page animations. A moving flag blocks further clicks until MovingFalse clears
 * it a second later. Both pickers step between 1 and 15 and move forward only when the next number
 * is unlocked in StaticVariables. OnStartMission stores the chosen theme and loads the
 * GunSelection scene.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	public ButtonAnims homePage;
	public ButtonAnims settingsPage;
	public ButtonAnims storePage;
	public ButtonAnims themePage;

	public static MenuManager _menuManager;
	public GameObject _playClickPos;
	public GameObject _startPos;
	public GameObject _settingsPos;
	public GameObject _storePos;
	Transform _targetPos;
	public GUIText _levlNumber;
	public GUIText _levlNumber1;

	public GUIText ScoreText;

	public GUITexture _next;
	public GUITexture _pre;

	public GameObject _storeParent;

	public ParticleSystem _settingsParticle;
	public ParticleSystem _storeParticle;
	public ParticleSystem _playParticel;

	bool moving;

	int score;

	int LevelSelectionIndex;

	void OnEnable () {
		// Only the first enabled instance becomes the static reference, while OnDisable clears it
		// whichever instance is disabled.
		if(_menuManager == null)
		{
			_menuManager = this;
		}
		// Time scale is set to 1 on every enable, so Invoke delays and the deltaTime easing run at
		// normal speed.
		Time.timeScale = 1;
	}

	void OnDisable () {
		if(_menuManager != null)
		{
			_menuManager = null;
		}
	}


	void Start () {
		if(gameConfigs.mee)
		gameConfigs.mee.runActions(gameConfigs.MENU_page);
		_targetPos = this.transform;
		themePage.ReverseAll ();
		// Both pickers start from level 1 each time the menu starts, whatever was picked before.
		_levlNumber.text = "1/15";
		_levlNumber1.text = "1/15";
		StaticVariables._levelNumber = 1;
		StaticVariables._levelNumber1 = 1;
		_pre.enabled = false;
		_settingsParticle.particleSystem.enableEmission = false;
		_storeParticle.particleSystem.enableEmission = false;
		_playParticel.particleSystem.enableEmission = false;
		// Half a second later, After starts the home-page animations and disables the camera's
		// Animator.
		Invoke("After",.5f);

		ScoreDisplay();
	}

	void After ()
	{
		homePage.CallAllAnims ();
		
		Camera.main.GetComponent<Animator>().enabled = false;
	}

	// Update is called once per frame
	void Update () {
		// Easing by deltaTime*5 moves about 8% of the remaining distance per frame at 60 fps, so
		// the rig settles gradually on the new anchor.
		transform.position = Vector3.Lerp(transform.position,_targetPos.position,Time.deltaTime * 5);
		transform.rotation = Quaternion.Slerp(transform.rotation,_targetPos.rotation,Time.deltaTime * 5);
	}
	
	public void OnPlayClick ()
	{
		// moving blocks repeat clicks; every page switch clears it after one second through
		// MovingFalse.
		if(!moving)
		{
			Invoke("MovingFalse",1);
			homePage.ReverseAll();
			_targetPos = _playClickPos.transform;
			themePage.CallAllAnims();

			_settingsParticle.particleSystem.enableEmission = false;
			_storeParticle.particleSystem.enableEmission = false;
			_playParticel.particleSystem.enableEmission = true;

			moving = true;

			LevelSelectionIndex = PlayerPrefs.GetInt("LevelSelectionIndex");
			
			// The counter persists across sessions, e.g. a stored 5 becomes 6, and 6 % 3 == 0
			// shows the unlock-all-levels offer.
			LevelSelectionIndex ++;
			
			RequestToBuyAllLevels(LevelSelectionIndex);
		}
	}

	void RequestToBuyAllLevels (int _LSelectionIndex)
	{
		PlayerPrefs.SetInt("LevelSelectionIndex",_LSelectionIndex);
		
		if(_LSelectionIndex % 3 == 0)
		{
			MobileNativeDialog dialog = new MobileNativeDialog("Unlock All LEVELS", "Do you want to Unlock All LEVELS?");
			dialog.OnComplete += OnDialogClose;
			Debug.Log("Unlock All LEVELS");
		}
	}
	
	void OnDialogClose(MNDialogResult result) {
		switch (result) {
		case MNDialogResult.YES:
			Debug.Log ("Yes button pressed");
			// YES starts a purchase of the third entry in the SKU list; NO only logs.
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus[2]);			
			break;
		case MNDialogResult.NO:
			Debug.Log ("No button pressed");
			break;
		}
		
	}

	public void OnHomeClick ()
	{

		if(!moving)
		{
			Invoke("MovingFalse",1);
			_targetPos = _startPos.transform;
			
			homePage.CallAllAnims();
			
			themePage.ReverseAll ();

			moving = true;
		}
	}

	public void OnThemeHomeClick ()
	{
		if(!moving)
		{
			Invoke("MovingFalse",1);
			_targetPos = _startPos.transform;

			homePage.CallAllAnims();
			themePage.ReverseAll ();

			moving = true;
		}
	}

	public void OnSettingsClick ()
	{
		if(!moving)
		{
			Invoke("MovingFalse",1);
			
			_targetPos = _settingsPos.transform;
			
			homePage.ReverseAll();
			
			settingsPage.CallAllAnims();

			_settingsParticle.particleSystem.enableEmission = true;
			_storeParticle.particleSystem.enableEmission = false;
			_playParticel.particleSystem.enableEmission = false;

			moving = true;
		}
	}

	public void OnSettingsHome ()
	{
		if(!moving)
		{
			// Returning from settings reloads both unlocked-level counts from PlayerPrefs into
			// StaticVariables, which LevelUnlockCheck and LevelUnlockCheck1 compare against.
			StaticVariables._unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
			StaticVariables._unlockedLevels1 = PlayerPrefs.GetInt("UnlockedLevels1");

			Invoke("MovingFalse",1);
			_targetPos = _startPos.transform;
			homePage.CallAllAnims();
			settingsPage.ReverseAll ();
			moving = true;
		}
	}

	void ScoreDisplay ()
	{
		score = PlayerPrefs.GetInt("ScoreVal");
		ScoreText.text = score.ToString();
	}

	public void OnStoreClick ()
	{
		if(!moving)
		{
			Invoke("MovingFalse",1);
			_targetPos = _storePos.transform;

			homePage.ReverseAll();
			
			storePage.CallAllAnims();

			_settingsParticle.particleSystem.enableEmission = false;
			_storeParticle.particleSystem.enableEmission = true;
			_playParticel.particleSystem.enableEmission = false;

			moving = true;
		}
	}

	public void ONStoreHomeClick ()
	{
		if(!moving)
		{
			Invoke("MovingFalse",1);
			_targetPos = _startPos.transform;

			storePage.ReverseAll();
			
			homePage.CallAllAnims();

			moving = true;
		}
	}

	public bool LevelUnlockCheck (int number)
	{
		// True when number is at most the highest unlocked level, e.g. with 3 unlocked, 3 passes
		// and 4 fails.
		if(StaticVariables._unlockedLevels >= number)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public bool LevelUnlockCheck1 (int number)
	{
		if(StaticVariables._unlockedLevels1 >= number)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public void NextButtonClick ()
	{
		Debug.Log(StaticVariables._levelNumber + "  ....  " +StaticVariables._unlockedLevels);
		// The check is for the level after the current one, so with only level 1 unlocked the
		// picker stays on 1; at 15 it stops even if more were unlocked.
		if(LevelUnlockCheck(StaticVariables._levelNumber + 1))
		{
			if(StaticVariables._levelNumber == 15)
			{
			}
			else
			{
			StaticVariables._levelNumber ++ ;
			_levlNumber.text = StaticVariables._levelNumber.ToString() + "/15";
			}
		}
	}

	public void PreButtonClick ()
	{
		// Going back needs no unlock check and stops at 1.
		if(StaticVariables._levelNumber == 1)
		{

		}
		else
		{
			StaticVariables._levelNumber -- ;
			_levlNumber.text = StaticVariables._levelNumber.ToString() + "/15";
		}
	}

	public void NextButtonClick1 ()
	{
		// This mirrors NextButtonClick for the second picker, using _levelNumber1 and
		// _unlockedLevels1 instead.
		if(LevelUnlockCheck1(StaticVariables._levelNumber1 + 1))
		{
			if(StaticVariables._levelNumber1 == 15)
			{
				
			}
			else
			{
				StaticVariables._levelNumber1 ++ ;
				_levlNumber1.text = StaticVariables._levelNumber1.ToString() + "/15";
			}
		}
	}
	
	public void PreButtonClick1 ()
	{
		if(StaticVariables._levelNumber1 == 1)
		{
			
		}
		else
		{
			StaticVariables._levelNumber1 -- ;
			_levlNumber1.text = StaticVariables._levelNumber1.ToString() + "/15";
		}
	}

	public void OnStoreNext ()
	{
		// Slides the store strip to x -0.95 and shows only the arrow that leads back; OnStorePre
		// reverses both.
		_pre.enabled = true;
		_next.enabled = false;
		iTween.MoveTo(_storeParent,iTween.Hash("x",-0.95f,"easetype",iTween.EaseType.linear));
	}

	public void OnStorePre ()
	{
		_next.enabled = true;
		_pre.enabled = false;
		iTween.MoveTo(_storeParent,iTween.Hash("x",0,"easetype",iTween.EaseType.linear));
	}

	public void MovingFalse ()
	{
		// Cleared one second after each page switch by the Invoke calls above, so the next click
		// is accepted again.
		moving = false;
	}

	public void OnStartMission (int number)
	{
		// The theme name is built from the number, e.g. 2 gives "Theme2", and kept in
		// StaticVariables so it outlasts this scene.
		StaticVariables.ThemeName = "Theme" + number.ToString();
		Application.LoadLevel ("GunSelection");
	}
}
