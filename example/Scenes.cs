// The engine's part, played in code: the scenes of one play-through, built from the game's own scripts
// with only the objects that they look up or are handed. The engine's own scenes are not rebuilt.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene's objects by hand for Host: Register maps scene names to the builders below,
/// and each builder makes only what the scene's scripts look up or are handed.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Order matters: LevelScene and CarSelectionScene build their car arrays from this list, so
	/// StaticVariables.carNumber picks the same car in both.
	/// </summary>
	public static readonly string[] CarNames = { "Car1", "Car2", "Car3", "Car4", "Car5" };

	/// <summary>
	/// Host.Load of a name not registered here only logs a message and keeps the current scene.
	/// </summary>
	public static void Register()
	{
		Host.Scene("Intro", IntroScene);
		Host.Scene("LevelSelection", LevelSelectionScene);
		Host.Scene("CarSelection", CarSelectionScene);
		Host.Scene("LoadingGame", LoadingScene);
		// GameManager.Start parses the text after "Level", so this name gives currentLevel 1.
		Host.Scene("Level01", LevelScene);
		Host.Scene("LevelWin", LevelWinScene);
	}

	/// <summary>
	/// Tags matter to the scripts: Camera.main needs "MainCamera" and Path_Follow counts only
	/// "Path".
	/// </summary>
	public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject made = new GameObject(name) { tag = tag };
		if (parent != null) made.transform.parent = parent.transform;
		return made;
	}

	/// <summary>A GUI texture 8% of the screen wide and high at (x, y) in screen fractions; the highest z is hit first.</summary>
	public static GUITexture Gui(string name, float x, float y, GameObject parent = null, float z = 1)
	{
		GameObject made = Make(name, parent);
		made.transform.position = new Vector3(x, y, z);
		made.transform.localScale = new Vector3(0.08f, 0.08f, 1);
		return made.AddComponent<GUITexture>();
	}

	/// <summary>Releases the mouse over the middle of the named GUI texture during the next frame.</summary>
	public static void Click(string name)
	{
		// On a 1280 by 800 screen, Btn_Play at (0.5, 0.6) spans x 588.8 to 691.2 and y 448 to 512,
		// so the click lands at (640, 480). The rectangle is taken now, so a button still parked
		// at y -0.2 is clicked below the screen, and for a name made twice, such as Btn_Home in
		// IntroScene, GameObject.Find makes the pick.
		Rect rect = GameObject.Find(name).guiTexture.GetScreenRect();
		// Host.Click only records the point; it becomes Input.mousePosition, with mouseUp set,
		// during the next Host.Frame.
		Host.Click(new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2));
	}

	/// <summary>The car that the level shows.</summary>
	public static GameObject PlayerCar() => GameManager.gameManager.cars.First(car => car.activeInHierarchy);

	public static GameObject MainCamera()
	{
		GameObject camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<GUILayer>();
		return camera;
	}

	static void Clicks() => Make("ClickEventManager").AddComponent<ClickEventManager>();

	public static void IntroScene()
	{
		GameObject camera = MainCamera();
		camera.GetComponent<Camera>().fieldOfView = 40;
		camera.AddComponent<LookatTarget>().target = Make("Title Target").transform;
		camera.AddComponent<TitleCam>();
		iTweenPath path = Make("Title Path").AddComponent<iTweenPath>();
		path.pathName = "CameraTitle";
		path.nodes = new[] { new Vector3(0, 10, -30), new Vector3(20, 10, -30) };
		Clicks();
		Make("Menu Ad").AddComponent<menuAdd>();
		Gui("Btn_Play", 0.5f, 0.6f);
		Gui("Btn_Setting", 0.1f, 0.9f);
		Gui("Btn_Store", 0.9f, 0.9f);

		IntroManager intro = Make("IntroManager").AddComponent<IntroManager>();
		GameObject settings = Make("Settings Page");
		intro.settingsPage = settings.AddComponent<SettingsPage>();
		// Until IntroManager.SettingsPage enables it, the page's buttons wait at y -0.2, below the
		// screen, and its title waits at y 1.2, above it.
		intro.settingsPage.enabled = false;
		// z 2 puts the page's buttons in front of its panel at z 0 for hit tests.
		intro.settingsPage.Btn_Home = Gui("Btn_Home", 0.30f, -0.2f, settings, 2);
		intro.settingsPage.Btn_MoreGames = Gui("Btn_MoreGames", 0.52f, -0.2f, settings, 2);
		intro.settingsPage.Btn_Sound = Gui("Btn_Sound", 0.41f, -0.2f, settings, 2);
		intro.settingsPage.Btn_PromoCode = Gui("Btn_PromoCode", 0.63f, -0.2f, settings, 2);
		intro.settingsPage.settings_Panel = Gui("Settings Panel", 0.5f, 0.5f, settings, 0);
		intro.settingsPage.settingsTitle = Gui("Settings Title", 0.395f, 1.2f, settings, 2);
		SoundControl sound = intro.settingsPage.Btn_Sound.gameObject.AddComponent<SoundControl>();
		sound.Btn_Sound = intro.settingsPage.Btn_Sound;
		sound.Sound_On_Texture = new Texture2D(64, 64) { name = "Sound On" };
		sound.Sound_Off_Texture = new Texture2D(64, 64) { name = "Sound Off" };

		GameObject store = Make("Store Page");
		intro.storePage = store.AddComponent<StorePage>();
		intro.storePage.enabled = false;
		intro.storePage.Btn_Home = Gui("Btn_Home", 0.385f, -0.2f, store, 2);
		intro.storePage.Btn_MoreGames = Gui("Btn_MoreGames", 0.54f, -0.2f, store, 2);
		intro.storePage.noAdsPanel = Gui("No Ads Panel", 0.125f, 1.2f, store, 0);
		intro.storePage.buyCarsOanel = Gui("Buy Cars Panel", 0.39f, 1.2f, store, 0);
		intro.storePage.buyLevelsPanel = Gui("Buy Levels Panel", 0.65f, 1.2f, store, 0);
		// The buy buttons at z -1 lie over the store panel at z -2, so a click on a button hits
		// the button, not the panel.
		intro.storePage.Btn_BuyNoAds = Gui("Btn_BuyNoAds", 0.125f, 0.35f, store, -1);
		intro.storePage.Btn_BuyCars = Gui("Btn_BuyCars", 0.39f, 0.35f, store, -1);
		intro.storePage.Btn_BuyLevels = Gui("Btn_BuyLevels", 0.65f, 0.35f, store, -1);
		intro.storePage.storePanel = Gui("Store Panel", 0.5f, 0.5f, store, -2);
		intro.storePage.storeTitle = Gui("Store Title", 0.395f, 1.2f, store, 2);
	}

	/// <summary>Levels 1 to 5, 6 to 10 and 11 to 15 on the three tier panels, each with its highlight and lock.</summary>
	public static void LevelSelectionScene()
	{
		MainCamera();
		Clicks();
		LevelManager levels = Make("LevelManager").AddComponent<LevelManager>();
		LockedLevelCheck locks = Make("Locks").AddComponent<LockedLevelCheck>();
		GameObject[] tiers = { levels.beginner = Make("Beginner"), levels.advance = Make("Advance"), levels.extreme = Make("Extreme") };
		levels.levelsCheck = new GUITexture[15];
		locks.locks = new GameObject[15];
		for (int i = 0; i < 15; i++)
		{
			// Five columns per tier: i = 7 gives column 2, x = 0.5, tier 1 (Advance) and the names
			// Lvl08, Highlight08 and Lock08, so levelsCheck[7] and locks[7] belong to level 8.
			float x = 0.2f + 0.15f * (i % 5);
			// The three tiers reuse the same five positions, so which level a click by position
			// hits depends on which tier objects are active.
			Gui($"Lvl{i + 1:00}", x, 0.5f, tiers[i / 5]);
			levels.levelsCheck[i] = Gui($"Highlight{i + 1:00}", x, 0.65f, tiers[i / 5], 0);
			locks.locks[i] = Gui($"Lock{i + 1:00}", x, 0.35f, tiers[i / 5], 0).gameObject;
		}
		levels.Btn_NextMode = Gui("Btn_NextMode", 0.9f, 0.1f);
		levels.Btn_PrevMode = Gui("Btn_PrevMode", 0.1f, 0.1f);
		levels.Btn_Back = Gui("Btn_Back", 0.1f, 0.9f);
		levels.cloudEffect = Make("Clouds");
		levels.planeFlight = Make("Plane");
	}

	public static void CarSelectionScene()
	{
		MainCamera();
		Clicks();
		CarSelection selection = Make("CarSelection").AddComponent<CarSelection>();
		selection.cars = CarNames.Select(name => Make(name)).ToArray();
		Gui("Btn_Next", 0.9f, 0.5f);
		Gui("Btn_Prev", 0.1f, 0.5f);
		Gui("Btn_Play", 0.5f, 0.1f);
		Gui("Btn_Back", 0.1f, 0.9f);
	}

	public static void LoadingScene()
	{
		MainCamera();
		// LoadingGame's Start, on the first frame, loads LoadingGame.levelNameLoad, so this scene
		// only passes on to the next one.
		Make("LoadingGame").AddComponent<LoadingGame>();
	}

	/// <summary>A level: the cars, hidden until GameManager shows the picked one, a path marker, the bay, the energy bar and the timer.</summary>
	public static void LevelScene()
	{
		MainCamera();
		Clicks();
		GameManager manager = Make("GameManager").AddComponent<GameManager>();
		manager.levelFailPage = Make("Level Fail Page");
		Gui("Btn_Retry", 0.4f, 0.3f, manager.levelFailPage);
		Gui("Btn_Home", 0.5f, 0.3f, manager.levelFailPage);
		Gui("Btn_NextLevelFail", 0.6f, 0.3f, manager.levelFailPage);
		manager.cars = CarNames.Select(name =>
		{
			GameObject car = Make(name, tag: "Player");
			car.AddComponent<Collider>();
			car.AddComponent<Path_Follow>();
			// CarFront and CarBack must stay the first and second child: the example reaches them
			// by GetChild(0) and GetChild(1).
			Make("CarFront", car).AddComponent<Collider>();
			Make("CarBack", car).AddComponent<Collider>();
			// Hidden so that GameManager.Start shows only cars[carNumber], and PlayerCar, which
			// takes the first active car, finds that one; Host.Load's wake pass also skips
			// inactive objects.
			car.SetActive(false);
			return car;
		}).ToArray();
		// Path_Follow.OnTriggerEnter counts this marker only because of its "Path" tag.
		Make("Path", tag: "Path").AddComponent<Collider>();
		Make("Bay").AddComponent<ParkingTrigger>();
		GUITexture bar = Gui("BarSlider", 0.5f, 0.9f);
		// With zero scale the rectangle is pixelInset alone: at (0.5, 0.9) on a 1280 by 800 screen
		// it spans x 540 to 740 and y 710 to 730, and EnergyBar keeps 200 as the full width, so a
		// ValuePassed of 50 draws 100 pixels.
		bar.transform.localScale = new Vector3(0, 0, 1);
		bar.pixelInset = new Rect(-100, -10, 200, 20);
		bar.gameObject.AddComponent<EnergyBar>();
		GUITexture timeShow = Gui("Time Show", 0.9f, 0.9f);
		timeShow.texture = new Texture2D(128, 64);
		GameObject timer = Make("Timer");
		timer.AddComponent<GUIText>();
		timer.AddComponent<TimerControl>().timeShow = timeShow;
	}

	public static void LevelWinScene()
	{
		MainCamera();
		Clicks();
		LevelWinScript win = Make("LevelWin").AddComponent<LevelWinScript>();
		// Both pages are plain objects; their buttons start at y -0.2, below the screen.
		GameObject page = win.levelWinPage = Make("Level Win Page");
		GameObject gamePage = win.gameWinPage = Make("Game Win Page");
		win.Btn_Home = Gui("Btn_Home", 0.135f, -0.2f, page, 2);
		win.Btn_Retry = Gui("Btn_Retry", 0.4f, -0.2f, page, 2);
		win.Btn_NextLevel = Gui("Btn_NextLevel", 0.525f, -0.2f, page, 2);
		win.Btn_MoreGames = Gui("Btn_MoreGames", 0.78f, -0.2f, page, 2);
		win.Btn_fb = Gui("Btn_fb", 0.17f, -0.2f, page, 2);
		win.Btn_fbMsg = Gui("Btn_fbmsg", 0.275f, -0.2f, page, 2);
		win.Btn_WhatApp = Gui("Btn_Whatsapp", 0.65f, -0.2f, page, 2);
		win.Btn_twt = Gui("Btn_Twt", 0.75f, -0.2f, page, 2);
		win.welDone = Gui("Well Done", 0.395f, 1.2f, page, 2);
		win.levelWinPanel = Gui("Level Win Panel", 0.5f, 0.5f, page, 0);
		win.scorePanel = Gui("Score Panel", 0.5f, 0.5f, page, -1);
		// The example reads these two texts back through GameObject.Find("Level Score") and
		// GameObject.Find("Total Score"), so the names must stay.
		win.levelScore = Make("Level Score", page).AddComponent<GUIText>();
		win.totalScore = Make("Total Score", page).AddComponent<GUIText>();
		GameObject Star(string name)
		{
			GameObject star = Make(name, page);
			// Zero scale gives each star no size; the stars carry no GUITexture.
			star.transform.localScale = new Vector3(0, 0, 1);
			return star;
		}
		win.Star1 = Star("Star1");
		win.Star2 = Star("Star2");
		win.Star3 = Star("Star3");
		win.Star1Effect = Star("Star1 Effect");
		win.Star2Effect = Star("Star2 Effect");
		win.Star3Effect = Star("Star3 Effect");
		win._starBack1 = Star("Star1 Back");
		win._starBack2 = Star("Star2 Back");
		win._starBack3 = Star("Star3 Back");
		win.Btn_GHome = Gui("Btn_GHome", 0.135f, -0.2f, gamePage, 2);
		win.GStart1 = Make("Game Star1", gamePage);
		win.GStart2 = Make("Game Star2", gamePage);
		win.GStart3 = Make("Game Star3", gamePage);
	}
}
