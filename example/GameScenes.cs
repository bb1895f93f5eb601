// The level select, the twenty races (one builder), the win/lose menu and the car test scene.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	// Where the race's finish line stands on the track, ahead of both starts.
	public const float FinishZ = 4000;

	/// <summary>
	/// Called from Register. The twenty race names, "1Level" to "20Level", all map to the one Race
	/// builder, which tells them apart only by the loaded level name in its closing switch.
	/// </summary>
	static void RegisterGame()
	{
		Engine.scenes["level_selsct"] = LevelSelect;
		for (int n = 1; n <= 20; n++) Engine.scenes[n + "Level"] = Race;
		Engine.scenes["Winmenu"] = WinMenu;
		Engine.scenes["cartest"] = CarTest;
	}

	/// <summary>
	/// Builds an object named Analytics carrying a GoogleAnalyticsV3 and a T, then sets T's public
	/// field ga to that GoogleAnalyticsV3 through reflection. T must declare a public instance
	/// field named ga, or GetField gives null and SetValue throws. The object is returned so a
	/// caller can add more components to it, as level 4 does.
	/// </summary>
	static GameObject Analytics<T>() where T : MonoBehaviour, new()
	{
		var go = Obj("Analytics");
		var ga = go.With<GoogleAnalyticsV3>();
		// GetComponent<T> finds the T just added, the only one on this fresh object, so the field
		// is set on that component.
		go.With<T>().GetType().GetField("ga").SetValue(go.GetComponent<T>(), ga);
		return go;
	}

	static void LevelSelect()
	{
		var go = Obj("LevelMenu");
		var menu = go.With<level_loading_menu_script>();
		// Left unparented and inactive. PlugButtonCloseScript below gets this same object, so both
		// scripts work on one panel.
		menu.PlugPanel = Obj("PlugPanel", null, active: false);
		menu.error_panel = Obj("ErrorPanel");
		menu.error_panel.With<Animation>();
		menu.error_text = Label("ErrorText", menu.error_panel, "", "Untagged").gameObject;
		menu.DeductedMoneyText = Label("DeductedMoneyText", go, "", "Untagged").gameObject;
		menu.LoadingPanel = Obj("LoadingPanel", go);
		menu.LockImage = Obj("LockImage", go, active: false);
		menu.UnlockImage = Obj("UnlockImage", go, active: false);
		menu.LockText = Label("LockText", menu.LockImage, "", "Untagged").gameObject;
		menu.UnlockText = Label("UnlockText", menu.UnlockImage, "", "Untagged").gameObject;
		menu.ClickSound = Sound(go);
		menu.LockSound = Sound(go);
		menu.UnLockSound = Sound(go);
		// Twenty-one slots: the inclusive loop fills indices 0 to 20, one more than there are
		// races.
		menu.Locks = new GameObject[21];
		for (int n = 0; n <= 20; n++)
		{
			menu.Locks[n] = Obj("Lock" + n, go);
			menu.Locks[n].With<Animation>();
		}
		var wait = Obj("TimeToPlay").With<TimeToPlayScript>();
		wait.WaitingPanel = Obj("WaitingPanel", wait.gameObject);
		wait.RacesText = Label("RacesText", wait.gameObject, "", "Untagged").gameObject;
		Obj("PlugClose").With<PlugButtonCloseScript>().PlugPanel = menu.PlugPanel;
		var tip = Obj("TipText");
		tip.With<Text>();
		tip.With<TipText>().m = tip;
		Obj("FirstCheck").With<TimetoPlayVar>();
		Obj("Ads").With<InterstitialAdDemo>();
		Analytics<Gav3ScriptallLevel>();
	}

	/// <summary>
	/// Builds one race. LoadPending sets Engine.building while a builder runs, and AwakeObjects
	/// returns early then, so no Awake runs before every field below is assigned.
	/// </summary>
	static void Race()
	{
		var interior = Obj("Interior");
		interior.transform.eulerAngles = new Vector3(0, -90, 0);
		var drive = interior.With<NewBehaviourScript>();
		// A 2 by 2 by 4 box. Against the 100 by 10 by 20 Finish box, the Triggers test needs |z −
		// 4000| × 2 < 24, so coming from lower z the interior enters Finish once its z passes
		// 3988.
		interior.With<Collider>().size = new Vector3(2, 2, 4);
		drive.SoundTrack = Sound(interior);
		drive.SoundTrack.Play(); // plays on awake
		interior.With<mainbody>();
		interior.With<NewRickshawScript>();
		var touch = Obj("Touch");
		touch.With<touchclick>();
		touch.With<touch_detect>();
		var gear = ButtonObj("GearButton", null);
		// The listener is perfect_shift.shift_click on the button's own object, so a click command
		// on GearButton reaches it.
		gear.onClick.AddListener(gear.gameObject.With<perfect_shift>().shift_click);
		var engine = Obj("Engine");
		drive.EngineSound = Sound(engine);
		var blow = engine.With<enigneblow>();
		blow.x = interior;
		blow.mera_touch = touch;
		engine.With<shift_sound>().mera_touch = touch;
		engine.With<enginesoundscript>().y = interior;
		var smoke = engine.With<smoke_effect>();
		smoke.smoke = Obj("Smoke", engine);
		smoke.mera_engine = engine;
		var starter = Obj("Starter");
		starter.With<Game_starter_script>();
		var body = Obj("BODY");
		// BODY starts 2500 behind the origin and 6 to the side. It has 6500 to cover to reach
		// FinishZ, and at x 6 its 2-wide box still falls inside the Finish box's 100 width.
		body.transform.position = new Vector3(6, 0, -2500);
		body.With<trafficscript>().mera_paused = interior;
		body.With<Collider>().size = new Vector3(2, 2, 4);
		var finish = Trigger("Finish", new Vector3(0, 0, FinishZ));
		finish.size = new Vector3(100, 10, 20);
		finish.gameObject.With<finisher>().WinOrLoseText = Label("WinOrLoseText", null, "", "Untagged").gameObject;
		// Both walls stand 60 past the finish, at x ±10. The interior's 2-wide box touches
		// WallRight only while |x − 10| × 2 < 12, that is with x between 4 and 16, and only with z
		// within 7 of 4060.
		Trigger("WallRight", new Vector3(10, 0, FinishZ + 60), "Wall_Return_Right").size = new Vector3(10, 10, 10);
		Trigger("WallLeft", new Vector3(-10, 0, FinishZ + 60), "Wall_Return_Left").size = new Vector3(10, 10, 10);
		var progress = Obj("Progress");
		progress.With<mainscript>().FINISH_CHECK = finish.gameObject;
		progress.With<main_script_controller>().Progress = progress;
		progress.With<special>().FINISH_CHECK = finish.gameObject;
		drive.mera_touch = touch;
		drive.mera_engine = engine;
		// mera_paused gets the starter object itself, on which the Game_starter_script added above
		// sits.
		drive.mera_paused = starter;
		drive.SlowTheRickshawAfterRaceIsOver1 = progress;
		drive.GearButton = gear;
		drive.PoorShift = Label("PoorShift", null).gameObject;
		drive.GoodShift = Label("GoodShift", null).gameObject;
		drive.PerfectShift = Label("PerfectShift", null).gameObject;
		drive.BurnoutShift = Label("BurnoutShift", null).gameObject;
		drive.PauseText = Label("PauseText", null, "Paused").gameObject;
		drive.GoodBadShiftPanel = Obj("GoodBadShiftPanel");
		drive.GoodBadShiftPanel.With<Animation>();
		// One array of five Gear images. gear_display below is given this same array, not a copy,
		// so both scripts see the same images.
		drive.gears = new Image[5];
		for (int n = 0; n < 5; n++) drive.gears[n] = Obj("Gear" + n).With<Image>();
		// Camera1 to Camera4. The first three go to drive and to both switch buttons, and the
		// fourth only to cam4_controller.
		var cameras = new Camera[4];
		for (int n = 0; n < 4; n++) cameras[n] = Obj("Camera" + (n + 1)).With<Camera>();
		drive.cam1 = cameras[0];
		drive.cam2 = cameras[1];
		drive.cam3 = cameras[2];
		var front = ButtonObj("CameraButton", null);
		var switcher = front.gameObject.With<camerascript>();
		switcher.cam1 = cameras[0]; switcher.cam2 = cameras[1]; switcher.cam3 = cameras[2];
		front.onClick.AddListener(switcher.onClick);
		var back = ButtonObj("BackCameraButton", null);
		var backSwitcher = back.gameObject.With<backcamerascript>();
		backSwitcher.cam1 = cameras[0]; backSwitcher.cam2 = cameras[1]; backSwitcher.cam3 = cameras[2];
		back.onClick.AddListener(backSwitcher.bonClick);
		cameras[3].gameObject.With<cam4_controller>().cam4 = cameras[3];
		var display = Obj("GearDisplay").With<gear_display>();
		display.X = interior;
		display.gears = drive.gears;
		var scenery = Obj("Scenery");
		scenery.With<safi>();
		scenery.With<light_script>();
		var fps = Obj("FpsCheck");
		fps.With<system_check>().test_subject = scenery;
		fps.With<sys_check>();
		Obj("PauseMenu").With<MainMenuButtonScript>();
		// Races with no case here, 6 and 10 to 20, get Gav3ScriptallLevel, as the level select
		// does.
		switch (Application.loadedLevelName)
		{
			case "1Level": Analytics<Gav3ScriptLevel1>(); break;
			case "2Level": Analytics<Gav3ScriptLevel2>(); break;
			case "3Level": Analytics<Gav3ScriptLevel3>(); break;
			case "4Level":
				// Level 4 gets two analytics scripts on one object. GAL4 has ga set through
				// Analytics, and Gav3Scriptlevel4 is given the same GoogleAnalyticsV3 directly.
				var analytics = Analytics<GAL4>();
				analytics.With<Gav3Scriptlevel4>().ga = analytics.GetComponent<GoogleAnalyticsV3>();
				break;
			case "5Level": Analytics<Gav3ScriptLevel5>(); break;
			case "7Level": Analytics<Gav3ScriptLevel7>(); break;
			case "8Level": Analytics<Gav3ScriptLevel8>(); break;
			case "9Level": Analytics<Gav3ScriptLevel9>(); break;
			default: Analytics<Gav3ScriptallLevel>(); break;
		}
	}

	static void WinMenu()
	{
		var go = Obj("WinMenu");
		var menu = go.With<loadlevelscript>();
		menu.WinPanel = Obj("WinPanel", go);
		menu.WinText = Label("WinText", menu.WinPanel, "You Won").gameObject;
		menu.XPWINTEXt = Label("XPWINTEXt", menu.WinPanel, "XP").gameObject;
		menu.LosePanel = Obj("LosePanel", go);
		menu.LoseText = Label("LoseText", menu.LosePanel, "You Lost").gameObject;
		menu.XPText = Label("XPText", go, "XP").gameObject;
		menu.PlugsText = Label("PlugsText", go, "Plugs").gameObject;
		menu.Money = Label("Money", go, "Money").gameObject;
		menu.XP = Label("XP", go, "XP").gameObject;
		menu.WinSound = Sound(go);
		menu.LoseSound = Sound(go);
		menu.ButtonClickSound = Sound(go);
		menu.StoreCanvas = Canvas("StoreCanvas", false);
		menu.StorePanel = Panel("StorePanel", menu.StoreCanvas);
		menu.PlugPanel = Obj("PlugPanel", null, active: false);
		var plugs = Obj("PlugText");
		plugs.With<Text>();
		// PlugText points back at its own object, the one that carries the Text.
		plugs.With<PlugTextScripts>().PlugText = plugs;
		Obj("Next").With<nextlevel>();
		Obj("PlugClose").With<PlugButtonCloseScript>().PlugPanel = menu.PlugPanel;
		Obj("Ads").With<InterstitialAdDemo>();
		Analytics<Gav3scriptLevelselect>();
	}

	static void CarTest()
	{
		// Car1's collider keeps its default size. Bump, 40 wide and 10 deep at z 30, is the
		// scene's only trigger, so Car1 meeting Bump is the only overlap Triggers can report here.
		Obj("Car").With<carScript>();
		var car = Obj("Car1");
		car.With<carScript1>();
		car.With<Collider>();
		Trigger("Bump", new Vector3(0, 0, 30)).size = new Vector3(40, 10, 10);
	}
}
