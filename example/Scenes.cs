/*
 * The game's scenes, built as Unity would load them: only the objects that the scripts look up by
 * name or hold in their inspector fields, joined as the game joins them, with no art. The fields
 * are set here before Awake, as Unity deserialises a scene first. Build indexes: 0 mainpage,
 * 1 Theme_Selection_Page, 2 Level_Page, 3 to 102 levels 1 to 100 (Desert, Ice, Dark, Sun, 25 each).
 */
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene(0, "mainpage", MainPage);
		Engine.RegisterScene(1, "Theme_Selection_Page", ThemePage);
		Engine.RegisterScene(2, "Level_Page", LevelPage);
		for (int index = 3; index <= 102; index++)
		{
			int level = index - 2;
			Engine.RegisterScene(index, "Level" + level, () => Level(level));
		}
	}

	static GameObject Child(string name, GameObject parent, bool active)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static GameObject Sprite(string name, GameObject parent, string spriteName)
	{
		GameObject go = Child(name, parent, true);
		go.AddComponent<UISprite>().spriteName = spriteName;
		return go;
	}

	static T Asset<T>(string name) where T : Object
	{
		return (T)Play.Placeholder(typeof(T), name);
	}

	static AudioClip Click()
	{
		return Resources.Load("Sounds/button-3") as AudioClip;
	}

	static GameObject MainCamera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	/// <summary>
	/// banner_ad sets the ads up at each scene's start, on an object of its own that no load keeps.
	/// </summary>
	static void BannerAd()
	{
		new GameObject("BannerAd").AddComponent<banner_ad>();
	}

	/// <summary>
	/// The fade overlay, shown when a menu leaves its scene.
	/// </summary>
	static GameObject Fade(GameObject parent)
	{
		GameObject fade = Child("Fade", parent, false);
		fade.AddComponent<UITexture>().alpha = 0;
		fade.AddComponent<ForAlphaScript>();
		return fade;
	}

	static GameObject Trigger(string name, GameObject parent, string tag, Vector3 position)
	{
		GameObject go = parent != null ? Child(name, parent, true) : new GameObject(name);
		go.tag = tag;
		go.transform.position = position;
		go.AddComponent<Collider>().isTrigger = true;
		return go;
	}

	/// <summary>
	/// A kinematic body off the track, for the bombs to blast.
	/// </summary>
	static void Body(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.tag = name == "Bomb" ? "Bomb" : "Rigidbody";
		go.transform.position = position;
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<Collider>();
	}

	static void MainPage()
	{
		GameObject cam = MainCamera();

		GameObject music = new GameObject("Music");
		SoundManager sound = music.AddComponent<SoundManager>();
		sound.musicSource = music.AddComponent<AudioSource>();
		sound.StartSound = Asset<AudioClip>("StartSound");

		GameObject ads = new GameObject("Ads");
		GoogleMobileAdsDemoScript admob = ads.AddComponent<GoogleMobileAdsDemoScript>();
		admob.Popup_wait_band = Child("WaitPopup", ads, false);
		admob.label_text = admob.Popup_wait_band.AddComponent<Text>();
		ads.AddComponent<appliction_quit>();
		ads.AddComponent<impressioncallapi>();
		ads.AddComponent<SetPlayerPrefs>();
		BannerAd();

		GameObject ui = new GameObject("UI");
		HomeControlScript home = ui.AddComponent<HomeControlScript>();
		home.maincamera = cam;
		home.gObj1 = new GameObject[] { Sprite("Play", ui, "Start_up"), Sprite("Sound", ui, "Sound_up") };
		home.alphaTexture = Fade(ui);
		home.button_click_1 = Click();
		home.progressBar = Asset<Texture2D>("progressBar");
		ui.AddComponent<plugin_mainpage>();
	}

	static void ThemePage()
	{
		MainCamera();
		BannerAd();
		GameObject themes = new GameObject("Themes");
		themes.AddComponent<Theme_Selected>().Homebtn = Sprite("Home", themes, "Home_up");
		themes.AddComponent<plugin_theam>();
	}

	/// <summary>
	/// A theme's panel: level buttons "1" to "25" in rows of five, each with stars "1" to "3",
	/// and the theme's star total under StarAnchor/TotalStars.
	/// </summary>
	static GameObject Panel(string theme, GameObject parent)
	{
		GameObject panel = Child(theme, parent, false);
		for (int i = 1; i <= 25; i++)
		{
			GameObject button = Sprite(i.ToString(), panel, theme);
			button.transform.localPosition = new Vector3(120 + 100 * ((i - 1) % 5), 900 - 100 * ((i - 1) / 5), 0);
			button.AddComponent<Collider>();
			for (int star = 1; star <= 3; star++) Child(star.ToString(), button, true);
		}
		Child("TotalStars", Child("StarAnchor", panel, true), true).AddComponent<UILabel>();
		return panel;
	}

	static void LevelPage()
	{
		GameObject cam = MainCamera();
		BannerAd();

		GameObject ui = new GameObject("UI");
		HomeControlScript home = ui.AddComponent<HomeControlScript>();
		home.gObj = new GameObject[9];
		home.gObj[8] = Sprite("Back", ui, "Back");
		home.desert = Panel("Desert", ui);
		home.ice = Panel("Ice", ui);
		home.dark = Panel("Dark", ui);
		home.sun = Panel("Sun", ui);
		home.select = Child("Select", ui, true);
		home.background = Child("Background", ui, true);
		home.background.AddComponent<UITexture>();
		home.alphaTexture = Fade(ui);
		home.maincamera = cam;
		home.button_click_1 = Click();
		home.progressBar = Asset<Texture2D>("progressBar");
		ui.AddComponent<plugin_levelpage>();

		LevelLockScript levels = new GameObject("Levels").AddComponent<LevelLockScript>();
		levels.desert = home.desert.transform;
		levels.ice = home.ice.transform;
		levels.dark = home.dark.transform;
		levels.sun = home.sun.transform;
		home.level = levels;
	}

	/// <summary>
	/// Level n: the bike at the origin facing +x, the level's coins 10 units apart along +x and the
	/// finish 10 past the last, a bomb and a crate off the track, the HUD, the in-level buttons'
	/// listener, the end and pause pages and the lives popup.
	/// </summary>
	static void Level(int n)
	{
		GameObject cam = MainCamera();
		BannerAd();

		GameObject music = new GameObject("Background Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<addsound>();

		GameObject bike = new GameObject("2D motorcycle_new1");
		bike.AddComponent<Rigidbody>().useGravity = false;
		bike.AddComponent<Collider>();
		bike.AddComponent<Motorcycle_ControllerJS>();
		BodyTriggerJS rider = Trigger("body trigger", bike, "Untagged", Vector3.zero).AddComponent<BodyTriggerJS>();
		Trigger("CoinTrigger", bike, "Untagged", Vector3.zero).AddComponent<CoinTriggerScript>();

		int coins = PlayerPrefs.GetInt("NumberCoin" + n);
		for (int i = 1; i <= coins; i++) Trigger("Coin" + i, null, "Coin", new Vector3(10 * i, 0, 0));
		Trigger("Finish", null, "Finish", new Vector3(10 * (coins + 1), 0, 0));
		Body("Bomb", new Vector3(5, 3, 0));
		Body("Crate", new Vector3(8, 3, 0));

		// The HUD's order matters: TimeForLevelScript reads the limit that TimerScript.Start loads.
		GameObject hud = new GameObject("HUD");
		GameObject coinLabel = Child("CoinLabel", hud, true);
		coinLabel.AddComponent<UILabel>();
		coinLabel.AddComponent<CoinScript>();
		GameObject timerLabel = Child("TimerLabel", hud, true);
		timerLabel.AddComponent<UILabel>();
		TimerScript timer = timerLabel.AddComponent<TimerScript>();
		GameObject timeLabel = Child("TimeLabel", hud, true);
		timeLabel.AddComponent<UILabel>();
		timeLabel.AddComponent<TimeForLevelScript>().timer = timer;
		GameObject go = Sprite("Go", hud, "Go_up");
		GameObject stop = Sprite("Stop", hud, "Stop_up");
		GameObject left = Sprite("Left", hud, "Lean_up");
		GameObject right = Sprite("Right", hud, "Lean_up");
		Sprite("Pause", hud, "Pause_up");
		Sprite("Retry", hud, "Retry_up");
		// Named as EventListenerScript's Next handlers find it, shown from 2 stars by CheckStars.
		GameObject next = Sprite("NextButton", hud, "Next_up");

		GameObject controls = new GameObject("Controls");
		controls.AddComponent<AudioSource>();
		EventListenerScript events = controls.AddComponent<EventListenerScript>();
		events.gObj1 = go;
		events.gObj2 = stop;
		events.gObj3 = left;
		events.gObj4 = right;
		events.timer = timer;
		events.progressBar = Asset<Texture2D>("progressBar");
		events.restratSound = Asset<AudioClip>("restratSound");
		events.GoTutorialPage = Child("GoTutorialPage", controls, false);
		events.BrakeTutorialpage = Child("BrakeTutorialpage", controls, false);
		events.RightairRotation = Child("RightairRotation", controls, false);
		events.LeftairRotation = Child("LeftairRotation", controls, false);

		GameObject final = new GameObject("Final");
		FinalCalculationScript calculation = final.AddComponent<FinalCalculationScript>();
		calculation.pausePage = Child("PausePage", final, false);
		Sprite("HomeButton", calculation.pausePage, "Home_up");
		Sprite("RetryButton", calculation.pausePage, "Retry_up");
		calculation.mainPage = Child("EndPage", final, false);
		Sprite("HomeButton", calculation.mainPage, "Home_up");
		Sprite("RetryButton", calculation.mainPage, "Retry_up");
		calculation.nextButton1 = Sprite("NextButton", calculation.mainPage, "Next_up");
		calculation.nextButton2 = next;
		calculation.starF = Child("Star1", calculation.mainPage, false);
		calculation.starM = Child("Star2", calculation.mainPage, false);
		calculation.starR = Child("Star3", calculation.mainPage, false);
		calculation.otherUI = hud;
		calculation.forPause = hud;
		events.final = calculation;

		GameObject lives = new GameObject("LivesPopup");
		lives.SetActive(false);
		lives.AddComponent<ADTIMER>().DisplayTimertext = lives.AddComponent<UILabel>();
		rider.livesPage = lives;
	}
}
