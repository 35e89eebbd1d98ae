/*
 * Maps taps on GUITextures to game actions by object name. On each left mouse button press, Update
 * finds the texture that was hit and passes its name to the two-argument CheckGUIClick. That
 * method's switch calls MenuManager._menuManager and GameManager._manager, sets StaticVariables,
 * loads scenes through LoadingScene, opens the store page or starts in-app purchases. Both
 * handlers ignore a null name.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClickEventManager: MonoBehaviour {
	

	static Dictionary<string, int> NeedAppsDict;
	static Dictionary<string, int> NeedMoreGamesDict;

	void Update ()
	{
		// A tap goes to the topmost enabled GUITexture under it.
		if(Input.GetMouseButtonDown(0))
		{
			GUITexture top = null;
			foreach(GUITexture tex in FindObjectsOfType(typeof(GUITexture)))
			{
				// Topmost means the largest transform z; on equal z, the texture met first in
				// FindObjectsOfType's order is kept.
				if(tex.enabled && tex.GetScreenRect().Contains(Input.mousePosition) && (top == null || tex.transform.position.z > top.transform.position.z))
					top = tex;
			}
			if(top != null)
				CheckGUIClick(top.name,top.gameObject);
		}
	}

	/// <summary>
	/// Only logs: it always logs the name, and adds a second line when the name is exactly
	/// "Setting".
	/// </summary>
	public static void CheckGUIClick(string clickedGUI)
	{
		if(clickedGUI == null)
			return;

		Debug.Log(clickedGUI);

		switch(clickedGUI)
		{
		case "Setting":
			Debug.Log("setting clicked");
			break;
		}
		
	}

	public static void CheckGUIClick(string clickedGUI,GameObject _obj)
	{
		if(clickedGUI == null)
			return;

		// Names must match exactly, including case and spaces; an unlisted name, or "P CODE", does
		// nothing.
		switch(clickedGUI)
		{
		case "SETTINGS":
			MenuManager._menuManager.OnSettingsClick();
			break;
		case "ZOOM":
			// ZOOM, ACCEL and SOUND invert their flag on every tap, so two taps restore the old
			// value.
			GameManager._manager.zoomMode = !GameManager._manager.zoomMode;
			break;
		case "ACCEL":
			GameManager._manager.acclometer = !GameManager._manager.acclometer;
				break;
		case "PLAY":
			MenuManager._menuManager.OnPlayClick();
			break;
		case "SATRT MISSION 1":
			MenuManager._menuManager.OnStartMission(1);
			break;
		case "SATRT MISSION 2":
			MenuManager._menuManager.OnStartMission(2);
			break;
		case "NEXT":
			MenuManager._menuManager.NextButtonClick();
			break;
		case "PRE":
			MenuManager._menuManager.PreButtonClick();
			break;
		case "NEXT1":
			MenuManager._menuManager.NextButtonClick1();
			break;
		case "PRE1":
			MenuManager._menuManager.PreButtonClick1();
			break;
		case "PLAYMISSION":
			GameManager._manager.OFFLevelDetails();
			break;
		case "SHOOT":
			GameManager._manager.BulletShoot();
			break;
		case "SETTINGS_HOME":
			MenuManager._menuManager.OnSettingsHome();
			break;
		case "STORE":
			Application.LoadLevel("Store");
			break;
		case "STORE_HOME":
			MenuManager._menuManager.ONStoreHomeClick();
			break;
		case "GUN0":
			// The gun index is stored before SendMessage, so the camera's SetGun handler sees the
			// new selection.
			StaticVariables._selectedGunNumber = 0;
			Camera.main.SendMessage("SetGun");
			break;
		case "GUN1":
			StaticVariables._selectedGunNumber = 1;
			Camera.main.SendMessage("SetGun");
			break;
		case "GUN2":
			StaticVariables._selectedGunNumber = 2;
			Camera.main.SendMessage("SetGun");
			break;
		case "GUN3":
			StaticVariables._selectedGunNumber = 3;
			Camera.main.SendMessage("SetGun");
			break;
		case "GUN4":
			StaticVariables._selectedGunNumber = 4;
			Camera.main.SendMessage("SetGun");
			break;
		case "GUNBUYBUTTON":
			Camera.main.SendMessage("BUYGUN");

			break;
		case "THEME_HOME":
			MenuManager._menuManager.OnThemeHomeClick();
			break;
		case "GUNSELECTION_PLAY":
			// Exactly "Theme1" starts Theme1Level1; any other theme, null included, starts
			// Theme2Level1. Both go through LoadingScene, with the target named in
			// LoadingGame.levelname.
			if(StaticVariables.ThemeName == "Theme1")
			{
				LoadingGame.levelname = "Theme1Level1";
				Application.LoadLevel("LoadingScene");
			}
			else
			{
				LoadingGame.levelname = "Theme2Level1";
				Application.LoadLevel("LoadingScene");
			}
			break;
		case "PAUSE":
			GameManager._manager.LevelPause();
			break;
		case "SOUND":
			StaticVariables.soundOff = !StaticVariables.soundOff;
			GameObject.Find("AudioEffect").SendMessage("ChangeTexture");
			break;
		case "HOME":
			LoadingGame.levelname = "Menu";
			Application.LoadLevel("LoadingScene");
			break;
		case "NEXT MISSION":
			GameManager._manager.NextMission();
			break;
		case "RETRY":
			// RETRY and RETRY MISSION both reload the current scene through LoadingScene.
			LoadingGame.levelname = Application.loadedLevelName;
			Application.LoadLevel("LoadingScene");
			break;
		case "RETRY MISSION":
			LoadingGame.levelname = Application.loadedLevelName;
			Application.LoadLevel("LoadingScene");
			break;
		case "STORE_NEXT":
			MenuManager._menuManager.OnStoreNext();
			break;
		case "STORE_PRE":
			MenuManager._menuManager.OnStorePre();
			break;
		case "MG":
			Debug.Log("MG");	
			GameConfigs2015.moreGames();
			break;
		case "UNLOCK_ALL_LEVELS":
			// Purchase buttons read fixed allSkus slots: 0 removes ads, 1 unlocks guns and 2
			// unlocks levels. These are the same slots that OBMENOInApps.purchaseSucessEvent
			// checks.
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
			break;
		case "UNLOCK_ALL_GUNS":
			Debug.Log(StaticVariables._unlockedGuns);
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
			break;
		case "Rateus":
			Debug.Log("RateUs");
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.obrono.killshotsniper&hl=en");  //rateUS
			break;
		case "RemoveAds":
			Debug.Log("RemoveAds");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
			break;
		case "SHARE":
			GameConfigs2015.shareNew();
			break;
		case "P CODE":
			break;
		}
	}
}
