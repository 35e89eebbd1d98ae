/*
 * Each fact drives the game through the host: it waits simulated seconds, taps named screen
 * elements, moves objects and answers popups. It then checks the loaded scene, GUI texts and
 * textures, PlayerPrefs and the captured console log. Several facts preload PlayerPrefs keys or
 * StaticVariables before the first tap, which lets them start from a chosen unlock, score or
 * counter state without playing up to it.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Plays each part of the game once through the host's scenes and taps.</summary>
public class PlayTests : GameTest
{
	[Fact]
	public void FirstRunSavesDefaultsAndStartsTheMenu()
	{
		Assert.Equal("1_0_0_0_0_0_0", PlayerPrefs.GetString("UnlockedGuns"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels1"));
		Assert.Equal("1/15", Text("LevelNumber"));
		Assert.Equal("0", Text("Score"));
		// With nothing stored, the first run writes these defaults: gun 0 alone unlocked, level 1
		// of 15 for theme 1, and a score of 0.
		Assert.Contains("Ad: interstitial on the MENU page", Log);
		Assert.False(Shows("STORE_PRE"));
	}

	[Fact]
	public void MenuPagesSwitch()
	{
		Host.Wait(1);
		Tap("PLAY");
		Assert.False(Shows("PLAY"));
		// A tap made right after a page switch does not switch back, and PLAY stays hidden; the
		// one-second waits let each switch finish first.
		Tap("THEME_HOME");
		Assert.False(Shows("PLAY"));
		Host.Wait(1);
		Tap("THEME_HOME");
		Host.Wait(1);
		Tap("SETTINGS");
		Assert.True(Shows("SOUND"));
		Assert.False(Shows("PLAY"));
		Host.Wait(1);
		Tap("SETTINGS_HOME");
		Assert.True(Shows("PLAY"));
		Assert.False(Shows("SOUND"));
	}

	[Fact]
	public void LevelPickersStepThroughTheUnlockedLevels()
	{
		PlayerPrefs.SetInt("UnlockedLevels1", 3);
		Host.Wait(1);
		Tap("SETTINGS");
		Host.Wait(1);
		Tap("SETTINGS_HOME");
		Host.Wait(1);
		// Three NEXT1 taps from level 1 stop at 3/15, because UnlockedLevels1 allows three levels
		// in the second picker. NEXT on the first picker cannot pass its single unlocked level, so
		// PRE, PRE leaves it at 1/15.
		Tap("PLAY", "NEXT1", "NEXT1", "NEXT1");
		Assert.Equal("3/15", Text("LevelNumber1"));
		Tap("PRE1");
		Assert.Equal("2/15", Text("LevelNumber1"));
		Tap("NEXT", "PRE", "PRE");
		Assert.Equal("1/15", Text("LevelNumber"));
	}

	[Fact]
	public void StartMissionOpensGunSelectionForItsTheme()
	{
		ToGunSelection(2);
		Assert.Equal("GunSelection", Application.loadedLevelName);
		Assert.Equal("Theme2", StaticVariables.ThemeName);
	}

	[Fact]
	public void GunButtonsShowEachGunAndTheTurntableTurns()
	{
		ToGunSelection(1);
		// Gun 2 is locked, so its price button replaces the play button. Gun 0, the only gun
		// unlocked by default, brings the play button back.
		Tap("GUN2");
		Assert.Equal("Gun2Properties", Texture("GunProperties"));
		Assert.Equal("Gun2Cost1000", Texture("GUNBUYBUTTON"));
		Assert.False(Shows("GUNSELECTION_PLAY"));
		Assert.True(GameObject.Find("Gun2").activeSelf);
		Tap("GUN0");
		Assert.True(Shows("GUNSELECTION_PLAY"));
		Assert.False(Shows("GUNBUYBUTTON"));
		Quaternion before = GameObject.Find("Turntable").transform.rotation;
		Host.Drag(40);
		Assert.NotEqual(before.y, GameObject.Find("Turntable").transform.rotation.y);
	}

	[Fact]
	public void AGunIsBoughtWithScore()
	{
		// The score starts at 600, and buying gun 1 leaves 100, which implies a price of 500.
		PlayerPrefs.SetInt("ScoreVal", 600);
		ToGunSelection(1);
		Tap("GUN1", "GUNBUYBUTTON");
		Assert.Equal("100", Text("Score"));
		Assert.Equal("1_1_0_0_0_", PlayerPrefs.GetString("UnlockedGuns"));
		Assert.True(Shows("GUNSELECTION_PLAY"));
	}

	[Fact]
	public void EveryThirdVisitOffersToUnlockAll()
	{
		// The presets put the level counter one visit short of the third and the gun counter two
		// visits short. The levels offer therefore comes a second into this visit, and the guns
		// offer comes on the reload at 739.
		PlayerPrefs.SetInt("GunSelectionIndex", 1);
		PlayerPrefs.SetInt("LevelSelectionIndex", 2);
		ToGunSelection(1);
		Assert.DoesNotContain("popup", Host.Look());
		Assert.DoesNotContain("Unlock All GUNS", Log);
		Host.Wait(1);
		Assert.Contains("Unlock All LEVELS", Log);
		// Declining the offer must not reach billing.
		Host.Answer(false);
		Assert.DoesNotContain("Billing: purchase", Log);
		Application.LoadLevel("GunSelection");
		Host.Step();
		Host.Step();
		Assert.Contains("popup: Unlock All GUNS", Host.Look());
		Host.Answer(true);
		Assert.Contains("Billing: purchase unlock_all_guns", Log);
		Assert.DoesNotContain("popup", Host.Look());
	}

	[Fact]
	public void LoadingScreenLeadsToTheTargetScene()
	{
		ToGunSelection(1);
		Tap("GUNSELECTION_PLAY");
		// The loading scene lasts about three seconds: at 2.9 s it still shows and animates, and
		// by 3.1 s the target level is loaded.
		Host.Wait(2.9f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.StartsWith(".", Text("LoadingText"));
		Assert.StartsWith("Loading.", GameObject.Find("Spinner").GetComponent<TextMesh>().text);
		Host.Wait(0.2f);
		Assert.Equal("Theme1Level1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelStartsWithItsDescription()
	{
		PlayerPrefs.SetInt(GameEnums.ShownGameHelp, 1);
		// With three levels unlocked, two NEXT taps reach mission 3, whose text reports 3 targets.
		StaticVariables._unlockedLevels = 3;
		ToGunSelection(1, 2);
		Tap("GUNSELECTION_PLAY");
		Host.Wait(3.1f);
		Assert.Equal("Theme 1 mission 3\nTargets: 3\nLet none of them escape\n", Text("Description"));
		Assert.Equal("3", Text("TargetCount"));
		Tap("PLAYMISSION");
		Assert.False(Shows("Description"));

		GameObject level = GameObject.Find("Level3");
		level.GetComponent<LevelTextandtarget>()._levelDescriptionText = "Shoot them all";
		// Switching the level object off and on makes the level manager read the changed
		// description again, with a trailing newline.
		level.SetActive(false);
		level.SetActive(true);
		Assert.Equal("Shoot them all\n", GameManager._manager._levelManager._text);
	}

	[Fact]
	public void ShootingEveryTargetWinsUnlocksAndScores()
	{
		// Level 2 of theme 1 has two targets, and each shot removes one. The win panel appears
		// between 2.9 s and 3.1 s. It unlocks level 3 under the theme 1 key UnlockedLevels, while
		// theme 2 uses UnlockedLevels1 as at 677.
		ToLevel(1, 1);
		GameObject first = GameObject.Find("Target");
		Tap("SHOOT");
		Assert.False(first.activeSelf);
		Assert.Equal("1", Text("TargetCount"));
		Tap("SHOOT");
		Assert.Equal("0", Text("TargetCount"));
		Host.Wait(2.9f);
		Assert.False(Shows("NEXT MISSION"));
		Host.Wait(0.2f);
		Assert.True(Shows("NEXT MISSION"));
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.Equal(500, PlayerPrefs.GetInt("ScoreVal"));
	}

	[Fact]
	public void ATargetReachingTheFailTriggerFailsTheLevel()
	{
		ToLevel(1);
		// The point (8, 0, 30) is inside the fail trigger. The lorry test uses (-8, 0, 30)
		// instead.
		Host.Move("Target", new Vector3(8, 0, 30));
		Assert.Equal("You miss the shot", Text("FailText"));
		Assert.True(Shows("RETRY MISSION"));
	}

	[Fact]
	public void TheLorryKillsTheFirstTargetThatReachesItAndDrivesOff()
	{
		ToLevel(1, 1);
		GameObject first = GameObject.Find("Target");
		Host.Move("Target", new Vector3(-8, 0, 30));
		Assert.False(first.activeSelf);
		// The lorry takes only the first target that arrives. The second target survives and the
		// lorry drives away past z = 9.
		Host.Move("Target", new Vector3(-8, 0, 30));
		Assert.NotNull(GameObject.Find("Target"));
		Host.Wait(1);
		Assert.True(GameObject.Find("Lorry").transform.position.z > 9);
	}

	[Fact]
	public void PauseResumesAndRetryReplaysTheLevel()
	{
		ToLevel(2, 1);
		Tap("PAUSE");
		// Pausing freezes game time with a time scale of 0, and a second PAUSE tap restores 1.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("RETRY"));
		Tap("PAUSE");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shows("RETRY"));
		Tap("PAUSE", "RETRY");
		Host.Wait(3.1f);
		Assert.Equal("Theme2Level1", Application.loadedLevelName);
		Assert.Equal("2", Text("TargetCount"));
	}

	[Fact]
	public void NextMissionPlaysTheNextLevelAndHomeGoesToTheMenu()
	{
		// Level 1 has a single target, so one shot wins it. NEXT MISSION and then RETRY MISSION
		// both land in level 2, which has two targets.
		ToLevel(1);
		Tap("SHOOT");
		Host.Wait(3.1f);
		Tap("NEXT MISSION");
		Host.Wait(3.1f);
		Assert.Equal("2", Text("TargetCount"));
		Host.Move("Target", new Vector3(8, 0, 30));
		Tap("RETRY MISSION");
		Host.Wait(3.1f);
		Assert.Equal("2", Text("TargetCount"));
		Tap("PAUSE", "HOME");
		Host.Wait(3.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void InGameHelpRunsOnce()
	{
		ToGunSelection(1);
		Tap("GUNSELECTION_PLAY");
		Host.Wait(3.3f);
		Assert.True(Shows("Help0"));
		Host.Wait(2);
		Assert.True(Shows("Help1"));
		Tap("SliderBar");
		Host.Step();
		Assert.True(Shows("Help3"));
		Tap("SHOOT");
		Assert.False(Shows("Help3"));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.ShownGameHelp));
		Host.Wait(3);
		Tap("RETRY");
		Host.Wait(3.5f);
		Assert.False(Shows("Help0"));
	}

	[Fact]
	public void ZoomLetsAPinchNarrowTheView()
	{
		ToLevel(1);
		// A pinch does nothing until ZOOM is on. With zoom on, a pinch of 100 takes the field of
		// view from 60 to about 50 within two seconds.
		Host.Pinch(100);
		Host.Wait(1);
		Assert.Equal(60, Camera.main.fieldOfView);
		Tap("ZOOM");
		Host.Pinch(100);
		Host.Wait(2);
		Assert.Equal(50, Camera.main.fieldOfView, 1);
	}

	[Fact]
	public void SoundAndAccelerometerToggle()
	{
		ToLevel(1);
		Tap("SOUND");
		Assert.Equal("SoundOff", Texture("AudioEffect"));
		Assert.Equal(0, AudioListener.volume);
		Tap("ACCEL");
		Assert.True(GameManager._manager.acclometer);
		Tap("SOUND", "ACCEL");
		Assert.Equal("SoundOn", Texture("AudioEffect"));
		Assert.False(GameManager._manager.acclometer);
	}

	[Fact]
	public void StoreSceneAndMenuStorePage()
	{
		Host.Wait(1);
		Tap("STORE_NEXT");
		Assert.True(Shows("UNLOCK_ALL_LEVELS"));
		Assert.False(Shows("RemoveAds"));
		Tap("STORE_PRE", "RemoveAds", "STORE_HOME");
		Assert.Contains("Billing: purchase remove_ads", Log);
		Assert.False(Shows("STORE_NEXT"));
		Tap("STORE");
		Host.Step();
		Tap("BUY_ALL_GUNS");
		Assert.Contains("Billing: purchase unlock_all_guns", Log);
		Tap("BTN_HOME");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AnUnpaidPurchaseFailsAndRequeries()
	{
		Host.Wait(1);
		// Without payment the purchase fails, and the inventory is queried again, so the query
		// event shows twice: once at start and once after the failure. Splitting the log on that
		// text gives pieces numbering one more than its occurrences.
		Tap("UNLOCK_ALL_GUNS");
		Assert.Contains("purchaseFailedEvent", Log);
		Assert.Equal(2, Log.Split("queryInventorySucceededEvent").Length - 1);
		Assert.Equal("1_0_0_0_0_0_0", PlayerPrefs.GetString("UnlockedGuns"));
	}

	[Fact]
	public void RateMoreGamesAndShareOpenTheirPages()
	{
		Host.Wait(1);
		Tap("Rateus", "MG", "SHARE");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Log);
		Assert.Contains("more-games page", Log);
		Assert.Contains("share sheet", Log);
	}

	[Fact]
	public void CharactersWalkAndJumpOnTheGround()
	{
		ToLevel(1);
		Transform target = GameObject.Find("Target").transform;
		// A horizontal input of 1 held for a second moves the target about 1 unit in x. A jump
		// lifts it above 0.5 within 0.1 s, and the character controller stops it at the ground, y
		// = 0.
		CharacterMovement.horizontal = 1;
		Host.Wait(1);
		Assert.Equal(1, target.position.x, 1);
		CharacterMovement.jump = true;
		Host.Wait(0.1f);
		Assert.True(target.position.y > 0.5f);
		Host.Wait(1);
		Assert.Equal(0, target.position.y);
	}

	/// <summary>
	/// A nested type gives the singleton a type of its own, with no instance shared with the game's
	/// singletons.
	/// </summary>
	class Counter : SA_Singleton<Counter> { }

	[Fact]
	public void PopupsIdsSingletonsAndTextureLoads()
	{
		// The ids count from 1 because the test base clears static fields before each fact.
		Assert.Equal(1, SA_IdFactory.NextId);
		Assert.Equal(2, SA_IdFactory.NextId);
		Assert.Equal(8, SA_IdFactory.RandomString.Length);

		Counter counter = Counter.Instance;
		Assert.Same(counter, Counter.Instance);
		Assert.Equal("Counter", counter.name);

		MNDialogResult? answer = null;
		MNWP8Message.Create("Title", "Text").OnComplete += r => answer = r;
		// The callback with no value counts as YES. Destroy only queues the object, so a Host.Step
		// is needed before the popup's object is gone.
		GameObject.Find("WP8Message").SendMessage("onPopUpCallBack");
		Host.Step();
		Assert.Equal(MNDialogResult.YES, answer);
		Assert.Null(GameObject.Find("WP8Message"));

		string file = Path.GetTempFileName();
		File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
		Texture2D loaded = null;
		WWWTextureLoader loader = WWWTextureLoader.Create();
		loader.OnLoad += t => loaded = t;
		loader.LoadTexture("file://" + file);
		// The file is read on a background task, so the loop steps up to 100 frames until the
		// loader reports a texture.
		for(int i = 0; i < 100 && loaded == null; i++)
			Host.Step();
		Assert.NotNull(loaded);
	}

	[Fact]
	public void MenuLightAndBackgroundScaleToTheScreen()
	{
		GameObject.Find("MenuLight").SendMessage("SetParticleOff");
		// GameObject.Find skips inactive objects, so a null here means the particle object was
		// switched off.
		Assert.Null(GameObject.Find("LightParticle"));
		GameObject.Find("MenuLight").SendMessage("SetParticleOn");
		Assert.NotNull(GameObject.Find("LightParticle"));
		// The smaller resolution is set back in finally, so later facts see 1280×800 even if an
		// assertion throws.
		Screen.SetResolution(640, 400, true);
		try
		{
			Application.LoadLevel("Menu");
			Host.Wait(0.1f);
			Rect inset = GameObject.Find("BG").guiTexture.pixelInset;
			// After the reload at 640×400, the background inset covers the whole screen.
			Assert.Equal(new Rect(0, 0, 640, 400), inset);
		}
		finally
		{
			Screen.SetResolution(1280, 800, true);
		}
	}
}
