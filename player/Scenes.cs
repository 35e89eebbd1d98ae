// The host's scenes: the objects and field values that Unity's scene files would hold, with blank placeholder textures.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// These product ids go to the purchases component in each scene that calls Purchases: Menu,
	/// GunSelection and Store.
	/// </summary>
	public static readonly string[] Skus = { "remove_ads", "unlock_all_guns", "unlock_all_levels", "unlock_all_guns_and_levels" };

	public static void Register()
	{
		// Engine runs a builder only after it has killed the previous scene's objects and set
		// Application.loadedLevelName. Both theme levels share the Level builder, which tells them
		// apart by that name.
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("GunSelection", GunSelectionScene);
		Engine.RegisterScene("Store", Store);
		Engine.RegisterScene("LoadingScene", LoadingScene);
		Engine.RegisterScene("Theme1Level1", Level);
		Engine.RegisterScene("Theme2Level1", Level);
	}

	/// <summary>
	/// When a parent is given, the position is local to it. For GUI elements, x and y are viewport
	/// fractions, from 0 to 1 across the screen.
	/// </summary>
	static GameObject Obj(string name, float x, float y, float z = 0, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Textures carry only a name. Host.Look prints it in brackets when it differs from the
	/// element's own name.
	/// </summary>
	static Texture Tex(string name) { return new Texture { name = name }; }

	/// <summary>A GUITexture of 120x60 pixels whose lower left corner is at the viewport point.</summary>
	static GUITexture Button(string name, float x, float y, Transform parent = null, float z = 0)
	{
		GUITexture t = Obj(name, x, y, z, parent).AddComponent<GUITexture>();
		t.texture = Tex(name);
		// On the 1280x800 screen, a button at (0.5, 0.15) covers x 640 to 760 and y 120 to 180, so
		// Host.Tap presses it at (700, 150).
		t.pixelInset = new Rect(0, 0, 120, 60);
		return t;
	}

	/// <summary>
	/// MoveUIBase records the built position in Awake as the on-screen place that CallStart returns
	/// the button to.
	/// </summary>
	static MoveUIBase Moving(string name, float x, float y) { return Button(name, x, y).gameObject.AddComponent<MoveUIBase>(); }

	static GUIText Text(string name, float x, float y, string text = "", Transform parent = null)
	{
		GUIText t = Obj(name, x, y, 0, parent).AddComponent<GUIText>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// A page is a group of buttons that ButtonAnims slides together.
	/// </summary>
	static ButtonAnims Page(string name, params MoveUIBase[] buttons)
	{
		ButtonAnims page = new GameObject(name).AddComponent<ButtonAnims>();
		page._buttons = buttons;
		return page;
	}

	static Camera MainCamera()
	{
		GameObject g = new GameObject("Main Camera");
		// The tag is what lets Camera.main find this camera. Host.Look and GameManager.BulletShoot
		// both go through Camera.main.
		g.tag = "MainCamera";
		return g.AddComponent<Camera>();
	}

	static void Purchases(GameObject g)
	{
		// The purchases component and its manager go on the same object.
		OBMENOInApps inApps = g.AddComponent<OBMENOInApps>();
		inApps.allSkus = Skus;
		inApps.key = "billing-public-key";
		g.AddComponent<OBMENOInAppManager>();
	}

	static void Sound(float x, float y)
	{
		AudioEffect effect = Button("AudioEffect", x, y).gameObject.AddComponent<AudioEffect>();
		// The button is built showing SoundOn. AudioEffect.Start then replaces that texture
		// according to StaticVariables.soundOff.
		effect._soundOn = effect.guiTexture.texture = Tex("SoundOn");
		effect._soundOff = Tex("SoundOff");
	}

	static ParticleSystem Particles(string name) { return new GameObject(name).AddComponent<ParticleSystem>(); }

	static void Menu()
	{
		Camera camera = MainCamera();
		camera.gameObject.AddComponent<Animator>();
		GameObject systems = new GameObject("GameSystems");
		systems.AddComponent<ClickEventManager>();
		systems.AddComponent<UnlockSetter>();
		systems.AddComponent<gameConfigs>();
		systems.AddComponent<NewMenuScript>();
		Purchases(systems);

		// At z -1 with a 1280x800 inset, the background covers the whole screen. Its rect starts
		// at y 0, so it sorts last in Host.Visible.
		GUITexture bg = Button("BG", 0, 0, null, -1);
		bg.pixelInset = new Rect(0, 0, 1280, 800);
		Sound(0.88f, 0.05f);
		GameObject light = new GameObject("MenuLight");
		light.AddComponent<MenuLightParticle>()._particle = Obj("LightParticle", 0, 0, 0, light.transform);

		MenuManager menu = camera.gameObject.AddComponent<MenuManager>();
		// The six home buttons sit in one row at height 0.85, spaced 0.15 apart.
		menu.homePage = Page("HomePage", Moving("PLAY", 0.05f, 0.85f), Moving("SETTINGS", 0.2f, 0.85f), Moving("STORE", 0.35f, 0.85f),
			Moving("Rateus", 0.5f, 0.85f), Moving("MG", 0.65f, 0.85f), Moving("SHARE", 0.8f, 0.85f));
		menu.themePage = Page("ThemePage", Moving("SATRT MISSION 1", 0.05f, 0.65f), Moving("PRE", 0.2f, 0.65f), Moving("NEXT", 0.35f, 0.65f),
			Moving("SATRT MISSION 2", 0.5f, 0.65f), Moving("PRE1", 0.65f, 0.65f), Moving("NEXT1", 0.8f, 0.65f), Moving("THEME_HOME", 0.05f, 0.5f));
		menu.settingsPage = Page("SettingsPage", Moving("SETTINGS_HOME", 0.05f, 0.35f), Moving("SOUND", 0.2f, 0.35f));
		MoveUIBase next = Moving("STORE_NEXT", 0.2f, 0.15f), pre = Moving("STORE_PRE", 0.35f, 0.15f);
		menu.storePage = Page("StorePage", Moving("STORE_HOME", 0.05f, 0.15f), next, pre);
		menu._next = next.guiTexture;
		menu._pre = pre.guiTexture;
		menu._storeParent = new GameObject("StoreParent");
		Button("RemoveAds", 0.5f, 0.15f, menu._storeParent.transform);
		Button("UNLOCK_ALL_GUNS", 0.65f, 0.15f, menu._storeParent.transform);
		// At x 1.45 this button starts at pixel 1856, past the 1280-pixel screen. Host.Visible
		// skips it, so it cannot be tapped from its built position.
		Button("UNLOCK_ALL_LEVELS", 1.45f, 0.15f, menu._storeParent.transform);
		// Only the settings page is reversed, moving its buttons two viewport widths to the right
		// and off screen. The other pages stay where they were built.
		menu.settingsPage.ReverseAll();

		menu._levlNumber = Text("LevelNumber", 0.05f, 0.6f);
		menu._levlNumber1 = Text("LevelNumber1", 0.5f, 0.6f);
		menu.ScoreText = Text("Score", 0.9f, 0.95f);
		menu._startPos = Obj("StartPos", 0, 0, 0);
		menu._playClickPos = Obj("PlayPos", 10, 0, 0);
		menu._settingsPos = Obj("SettingsPos", -10, 0, 0);
		menu._storePos = Obj("StorePos", 0, 0, 10);
		menu._settingsParticle = Particles("SettingsParticle");
		menu._storeParticle = Particles("StoreParticle");
		menu._playParticel = Particles("PlayParticle");
	}

	static void GunSelectionScene()
	{
		GameObject systems = new GameObject("GameSystems");
		Purchases(systems);
		systems.AddComponent<ClickEventManager>();
		GameObject turntable = new GameObject("Turntable");
		turntable.AddComponent<GunRotate>();
		GunSelection guns = MainCamera().gameObject.AddComponent<GunSelection>();
		// The five gun arrays are parallel: index i holds gun i's name button, model, properties
		// picture, cost picture and price.
		guns._gunNames = new GUITexture[5];
		guns._guns = new GameObject[5];
		guns._gunProperties = new Texture[5];
		guns._gunCost = new Texture[5];
		// Gun 0 is free. The price also goes into the cost texture's name, so gun 2's cost texture
		// is "Gun2Cost1000".
		guns._guncosts = new[] { 0, 500, 1000, 1500, 2000 };
		for(int i = 0; i < 5; i++)
		{
			guns._gunNames[i] = Button("GUN" + i, 0.05f + 0.15f * i, 0.85f);
			guns._guns[i] = Obj("Gun" + i, 0, 0, 0, turntable.transform);
			// Every gun model starts inactive.
			guns._guns[i].SetActive(false);
			guns._gunProperties[i] = Tex("Gun" + i + "Properties");
			guns._gunCost[i] = Tex("Gun" + i + "Cost" + guns._guncosts[i]);
		}
		guns._gunPropertieTarget = Button("GunProperties", 0.05f, 0.45f);
		guns._gunBuyTargetTexture = Button("GUNBUYBUTTON", 0.4f, 0.1f);
		guns._playButton = Moving("GUNSELECTION_PLAY", 0.7f, 0.1f);
		guns._scoreText = Text("Score", 0.9f, 0.95f);
	}

	static void Store()
	{
		Purchases(new GameObject("GameSystems"));
		StoreController store = new GameObject("Store").AddComponent<StoreController>();
		store.TEX_BG = Button("TEX_BG", 0, 0, null, -1);
		store.TEX_BG.pixelInset = new Rect(0, 0, 1280, 800);
		store.TEX_STORE = Button("TEX_STORE", 0.45f, 0.85f);
		store.TEX_NO_ADDS = Button("TEX_NO_ADDS", 0.1f, 0.5f);
		store.UNLOCK_ALL_GUNS = Button("TEX_UNLOCK_ALL_GUNS", 0.3f, 0.5f);
		store.UNLOCK_ALL_LEVELS = Button("TEX_UNLOCK_ALL_LEVELS", 0.5f, 0.5f);
		store.TEX_UNLOCL_ALL_GUNS_AND_LEVELS = Button("TEX_UNLOCK_ALL_GUNS_AND_LEVELS", 0.7f, 0.5f);
		// Each BUY button sits at the same x as the product picture above it, 0.2 lower.
		store.BUY_NO_ADDS = Button("BUY_NO_ADDS", 0.1f, 0.3f);
		store.BUY_ALL_GUNS = Button("BUY_ALL_GUNS", 0.3f, 0.3f);
		store.BUY_ALL_LEVELS = Button("BUY_ALL_LEVELS", 0.5f, 0.3f);
		store.BUY_UNLOCL_ALL_GUNS_AND_LEVELS = Button("BUY_UNLOCK_ALL_GUNS_AND_LEVELS", 0.7f, 0.3f);
		store.BTN_HOME = Button("BTN_HOME", 0.05f, 0.85f);
	}

	static void LoadingScene()
	{
		GameObject loading = new GameObject("Loading");
		LoadingGame game = loading.AddComponent<LoadingGame>();
		game._loadingText = Text("LoadingText", 0.45f, 0.1f);
		LoadingHandler handler = loading.AddComponent<LoadingHandler>();
		handler.LoadingBG = Button("LoadingBG", 0, 0, null, -1);
		handler.LoadingBG.pixelInset = new Rect(0, 0, 1280, 800);
		handler.fontStyle = new GUIStyle();
		// The bar textures come in order: the frame, then the fill.
		handler.LoadingBar = new[] { Tex("LoadingBarFrame"), Tex("LoadingBarFill") };
		// loadRotater reads its fields in Awake, so they are set while its object is inactive.
		GameObject spinner = new GameObject("Spinner");
		spinner.SetActive(false);
		loadRotater rotater = spinner.AddComponent<loadRotater>();
		rotater.bg = handler.LoadingBG.gameObject;
		rotater.loadingTxt = spinner.AddComponent<TextMesh>();
		spinner.SetActive(true);
	}

	static void Level()
	{
		Camera camera = MainCamera();
		CameraController cameraController = camera.gameObject.AddComponent<CameraController>();
		camera.gameObject.AddComponent<PinchZoom>();
		GameObject systems = new GameObject("GameSystems");
		GameManager manager = systems.AddComponent<GameManager>();
		systems.AddComponent<ClickEventManager>();
		manager._cameraController = cameraController;

		Button("SHOOT", 0.85f, 0.1f).gameObject.AddComponent<Animation>();
		Button("ZOOM", 0.85f, 0.3f);
		Button("PAUSE", 0.9f, 0.88f);
		Button("ACCEL", 0.75f, 0.88f);
		Button("SOUND", 0.6f, 0.88f);
		Sound(0.45f, 0.88f);
		manager._targetVal = Text("TargetCount", 0.05f, 0.95f);
		Button("TRAGET", 0.45f, 0.6f).gameObject.AddComponent<Animation>();
		Button("SliderBar", 0.05f, 0.3f).gameObject.AddComponent<Animation>();
		Button("Slider", 0.05f, 0.5f);
		Transform[] hints = new Transform[4];
		for(int i = 0; i < 4; i++)
			hints[i] = Button("Help" + i, 0.2f + 0.15f * i, 0.75f).transform;
		// Four hint buttons run from x 0.2 to 0.65, in steps of 0.15.
		new GameObject("Help").AddComponent<NewInGameHelp>().buttonHelp = hints;

		manager._levelDetails = new GameObject("LevelDetails");
		Button("PLAYMISSION", 0.45f, 0.2f, manager._levelDetails.transform, 1);
		manager._description = Text("Description", 0.3f, 0.5f, "", manager._levelDetails.transform);
		manager._description1 = Text("Description1", 0.3f, 0.4f, "", manager._levelDetails.transform);
		manager._winPanel = Panel("WinPanel", "NEXT MISSION", "HOME", "RETRY");
		manager._failPanel = Panel("FailPanel", "RETRY MISSION", "HOME");
		manager._failText = Text("FailText", 0.3f, 0.6f, "", manager._failPanel.transform);
		manager._pausePanel = Panel("PausePanel", "HOME", "RETRY");

		LevelManager levels = new GameObject("LevelManager").AddComponent<LevelManager>();
		manager._levelManager = levels;
		levels._levels = new GameObject[15];
		// "Theme1Level1" gives "Theme 1"; any other level name gives "Theme 2".
		string theme = Application.loadedLevelName.StartsWith("Theme1") ? "Theme 1" : "Theme 2";
		for(int n = 1; n <= 15; n++)
		{
			// Level n is stored at index n - 1, which matches the CurrentLevel() - 1 that
			// GameManager.Start passes to SetLevel.
			GameObject level = levels._levels[n - 1] = Obj("Level" + n, 0, 0, 0, levels.transform);
			level.SetActive(false);
			// Target counts cycle 1, 2, 3 through the levels: level 1 has 1 target, level 5 has (4
			// % 3) + 1 = 2, and level 15 has 3.
			int targets = (n - 1) % 3 + 1;
			LevelTextandtarget text = level.AddComponent<LevelTextandtarget>();
			text._levelDescriptionText = theme + " mission " + n + "-Targets: " + targets + "-Let none of them escape";
			text._levelTargetCount = targets;
			for(int i = 0; i < targets; i++)
			{
				// Targets line up along z at 10, 15 and 20.
				GameObject target = Obj("Target", 0, 0, 10 + 5 * i, level.transform);
				// BulletShoot's raycast counts a hit only on a collider tagged "Enemy".
				target.tag = "Enemy";
				target.AddComponent<EnemyScript>();
				target.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
				target.AddComponent<CharacterMovement>();
			}
		}

		GameObject fail = Obj("FailTrigger", 8, 0, 30);
		// Engine.Triggers sends OnTriggerEnter to this object the first frame another enabled
		// collider overlaps it. It sends it again only after that overlap has ended.
		fail.AddComponent<Collider>().isTrigger = true;
		fail.AddComponent<LevelFailTrigger>();
		GameObject lorryTrigger = Obj("LorryTrigger", -8, 0, 30);
		lorryTrigger.AddComponent<Collider>().isTrigger = true;
		lorryTrigger.AddComponent<LowrryTrigger>()._lowrry = Obj("Lorry", -8, 0, 0);
	}

	static GameObject Panel(string name, params string[] buttons)
	{
		GameObject panel = new GameObject(name);
		// Panel buttons step 0.2 to the right from x 0.3 at z 1. In the win panel, NEXT MISSION
		// sits at 0.3, HOME at 0.5 and RETRY at 0.7.
		for(int i = 0; i < buttons.Length; i++)
			Button(buttons[i], 0.3f + 0.2f * i, 0.45f, panel.transform, 1);
		// Each panel stays hidden until GameManager activates it.
		panel.SetActive(false);
		return panel;
	}
}
