/*
 * Runs a level. On start it activates the level picked in the menu. Shots are rays from the screen
 * centre: an Enemy-tagged hit is deactivated and reported to LevelManager. Win, fail and pause
 * each show their panel. A win unlocks the next level of the current theme and adds the win score
 * to the saved total. NextMission goes through LoadingScene to the following level, or to the menu
 * after the last one.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Awake sets this field, so it refers to the most recently woken manager.
	/// </summary>
	public static GameManager _manager;

	public bool acclometer;
	public bool zoomMode;
	public bool levelWin;
	public int indexForHelp;
	public int _winScore = 500;

	public GUIText _description;
	public GUIText _description1;
	public GUIText _targetVal;
	public GUIText _failText;
	public LevelManager _levelManager;
	public CameraController _cameraController;

	public GameObject _levelDetails;
	public GameObject _winPanel;
	public GameObject _failPanel;
	public GameObject _pausePanel;

	void Awake ()
	{
		_manager = this;
	}

	void Start ()
	{
		// Minus one because the level array counts from 0.
		_levelManager.SetLevel(CurrentLevel() - 1);
	}

	// Level numbers count from 1 within the theme that was picked in the menu.
	int CurrentLevel ()
	{
		return StaticVariables.ThemeName == "Theme1" ? StaticVariables._levelNumber : StaticVariables._levelNumber1;
	}

	public void OFFLevelDetails ()
	{
		_levelDetails.SetActive(false);
	}

	public void BulletShoot ()
	{
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(new Vector2(Screen.width/2,Screen.height/2));

		if(Physics.Raycast(ray, out hit, 1000) && hit.collider.tag == "Enemy")
		{
			hit.collider.GetComponentInParent<EnemyScript>().DestroyCharacter();
			_levelManager.CheckWin(hit.collider.gameObject.name);
		}
	}

	public void LevelWin ()
	{
		// The guard stops a repeated win from adding the score twice.
		if(levelWin)
			return;
		levelWin = true;
		_winPanel.SetActive(true);

		// Opens the next level of this theme, never past 15.
		int level = CurrentLevel();
		// Level 7 opens 8, while level 15 stays at 15.
		int next = level < 15 ? level + 1 : 15;
		if(StaticVariables.ThemeName == "Theme1")
		{
			StaticVariables._unlockedLevels = Mathf.Max(StaticVariables._unlockedLevels,next);
			PlayerPrefs.SetInt("UnlockedLevels",StaticVariables._unlockedLevels);
		}
		else
		{
			StaticVariables._unlockedLevels1 = Mathf.Max(StaticVariables._unlockedLevels1,next);
			PlayerPrefs.SetInt("UnlockedLevels1",StaticVariables._unlockedLevels1);
		}

		// The new score is read from the saved value rather than the static one: a saved 1000
		// becomes 1500.
		StaticVariables._scoreVal = PlayerPrefs.GetInt("ScoreVal") + _winScore;
		PlayerPrefs.SetInt("ScoreVal",StaticVariables._scoreVal);
	}

	public void LevelFail ()
	{
		_failPanel.SetActive(true);
		_failText.text = StaticVariables.levelFailDetails;
	}

	public void LevelPause ()
	{
		// Each call toggles the pause. The second call restores a time scale of 1 and hides the
		// panel again.
		bool paused = Time.timeScale == 0;
		Time.timeScale = paused ? 1 : 0;
		_pausePanel.SetActive(!paused);
	}

	public void NextMission ()
	{
		if(StaticVariables.ThemeName == "Theme1")
			StaticVariables._levelNumber ++;
		else
			StaticVariables._levelNumber1 ++;

		// After the last level of the theme the player goes back to the menu.
		LoadingGame.levelname = CurrentLevel() > 15 ? "Menu" : Application.loadedLevelName;
		Application.LoadLevel("LoadingScene");
	}
}
