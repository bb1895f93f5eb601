// The scenes, built in code as their scene files would build them: objects, components and the
// fields the Inspector sets. Registered with the engine stand-in's scene table.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>
	/// Must run before any load, since it fills the scene table that LoadPending and the load
	/// command look names up in. RegisterGame adds the remaining scene names.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["story"] = Story;
		Engine.scenes["menu"] = Menu;
		Engine.scenes["instructions"] = Instructions;
		RegisterGame();
		// The project's Resources folder: blank placeholders for the fonts the menu loads.
		Resources.folder["allfonts"] = new Font { name = "allfonts" };
		Resources.folder["titlefont"] = new Font { name = "titlefont" };
	}

	/// <summary>
	/// Every scene object is made here, with its parent set before SetActive. An object made
	/// inactive is skipped by Engine's Live list, so its behaviours get no Awake, Start or Update
	/// until it is activated.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// An extension method, so builders write go.With&lt;Text&gt;() and keep the added component
	/// for setting its fields.
	/// </summary>
	static T With<T>(this GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

	/// <summary>
	/// Labels default to the tag "texts", unlike Obj's "Untagged". Callers that pass "Untagged",
	/// such as PurchaseText, stay out of that tag.
	/// </summary>
	static Text Label(string name, GameObject parent, string text = "", string tag = "texts")
	{
		var t = Obj(name, parent, tag).With<Text>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// The object stays active and only the Canvas component carries the flag, so the active
	/// command reports such a menu as "active, canvas disabled".
	/// </summary>
	static GameObject Canvas(string name, bool enabled)
	{
		var go = Obj(name);
		go.With<Canvas>().enabled = enabled;
		return go;
	}

	static GameObject Panel(string name, GameObject parent)
	{
		var go = Obj(name, parent);
		go.With<Animator>();
		go.With<Image>();
		return go;
	}

	/// <summary>
	/// Returns the Button rather than the object, so callers can add listeners directly and reach
	/// the object through gameObject.
	/// </summary>
	static Button ButtonObj(string name, GameObject parent, string tag = "Untagged")
	{
		var go = Obj(name, parent, tag);
		go.With<Image>();
		return go.With<Button>();
	}

	static AudioSource Sound(GameObject go) { return go.With<AudioSource>(); }

	// A slider with its handle image as the target graphic, as Unity makes one.
	static void SliderObj(string name, GameObject parent)
	{
		// Tagged "slider". The handle is a child named after the slider plus Handle, such as
		// MusicSliderHandle.
		var slider = Obj(name, parent, "slider").With<Slider>();
		slider.targetGraphic = Obj(name + "Handle", slider.gameObject).With<Image>();
	}

	static void Story()
	{
		var slides = Obj("Slides").With<StorySlidesMotionScript>();
		slides.GameScene1 = Obj("GameScene1", slides.gameObject, active: false);
		slides.GameScene2 = Obj("GameScene2", slides.gameObject, active: false);
		slides.GameScene3 = Obj("GameScene3", slides.gameObject, active: false);
		slides.GameScene4 = Obj("GameScene4", slides.gameObject, active: false);
		var analytics = Obj("Analytics");
		analytics.With<AnalyticsMainMenu>().ga = analytics.With<GoogleAnalyticsV3>();
		var notifications = Obj("Notifications");
		notifications.With<LocalNotificationScript>();
		var n = notifications.With<NotificationScript>();
		// The chained assignment gives both notifications the same title. Only the parametrized
		// one gets a delay.
		n.notification.title = n.parametrizedNotification1.title = "Rickshaw Race";
		n.notification.message = "Come back and race!";
		n.parametrizedNotification1.message = "Your rickshaw is waiting.";
		n.parametrizedNotification1.delay = 60;
		Obj("Screenshots").With<takeScreenie>();
	}

	static void Menu()
	{
		var main = Obj("MainMenuScriptGameObject");
		// Two AudioSources kept in no field. They sit on the object that MainMenuControl and
		// ButtonIconsScript join further down.
		Sound(main);
		Sound(main);
		var mainCanvas = Canvas("MainMenuCanvas", true);
		var mainPanel = Panel("MainMenuPanel", mainCanvas);
		Obj("BackgroundImage", mainPanel, "backgroundImage").With<Image>();
		Obj("BackgroundBorderImage", mainPanel, "backgroundBorder").With<Image>();
		Label("TitleText", mainPanel, "Title");
		// Each of the five buttons gets a child label: PlayButton holds PlayText showing "Play",
		// and so on.
		foreach (var name in new[] { "Play", "Settings", "Stats", "Store", "Social" })
			Label(name + "Text", ButtonObj(name + "Button", mainPanel).gameObject, name);

		// The settings, stats, social, store and purchase canvases all start disabled, so
		// MainMenuCanvas is the only enabled one when the scene starts.
		var settings = Panel("SettingsPanel", Canvas("SettingsCanvas", false));
		Obj("MusicImage", settings).With<Image>();
		Label("MusicText", settings, "Music");
		SliderObj("MusicSlider", settings);
		Obj("FXImage", settings).With<Image>();
		Label("FXText", settings, "FX");
		SliderObj("FXSlider", settings);
		Obj("AccelerometerImage", settings).With<Image>();
		Label("AccelerometerText", settings, "Accelerometer");
		var toggle = Obj("AccelerometerToggle", settings);
		toggle.With<Toggle>();
		Obj("ToggleBackground", toggle).With<Image>();
		Obj("Checkmark", toggle).With<Image>();
		Label("SensitivityText", settings, "Sensitivity");
		SliderObj("AccelerometerSlider", settings);
		ButtonObj("SettingsBackButton", settings, "backButtons");

		var stats = Panel("StatsMainPanel", Canvas("StatsCanvas", false));
		Label("GameStatsText", stats);
		ButtonObj("StatsBackButton", stats, "backButtons");

		var social = Panel("SocialPanel", Canvas("SocialCanvas", false));
		Label("FacebookText", ButtonObj("FacebookButton", social).gameObject, "Facebook");
		Label("TwitterText", ButtonObj("TwitterButton", social).gameObject, "Twitter");
		ButtonObj("SocialBackButton", social, "backButtons");

		var storeCanvas = Canvas("StoreCanvas", false);
		var storePanel = Panel("StorePanel", storeCanvas);
		// StorePanel's rect is fixed at 600 by 900 from its origin.
		storePanel.With<RectTransform>().rect = new Rect(0, 0, 600, 900);
		Obj("HeaderBackgroundColorImage", storePanel).With<Image>();
		Label("HeaderText", storePanel, "Store");
		var scroll = Obj("ScrollViewGameObject", storePanel);
		scroll.With<Image>();
		Obj("ContentPanel", scroll);
		Label("Text_money", storePanel, "0");
		ButtonObj("StoreBackButton", storePanel, "backButtons");
		var purchasePanel = Panel("PurchasePanel", Canvas("PurchaseCanvas", false));

		// These two join main only after the whole menu exists. Their Awake still waits until the
		// builder returns.
		var control = main.With<MainMenuControl>();
		var look = main.With<ButtonIconsScript>();
		look.titleText = "Rickshaw Race";
		look.titleTextFontSize = 60;
		look.allTextFontSize = 30;
		look.titleTextColor = new Color(1, 0.5f, 0);
		look.playButtonTextColor = look.settingsButtonTextColor = look.statsButtonTextColor = new Color(1, 1, 1);
		look.socialButtonTextColor = look.storeButtonTextColor = look.musicVolumeTextColor = new Color(1, 1, 1);
		look.fxVolumeTextColor = look.accelerometerToggleTextColor = look.inStatsTextColor = new Color(1, 1, 1);
		look.facebookButtonTextColor = new Color(0.23f, 0.35f, 0.6f);
		look.twitterButtonTextColor = new Color(0.11f, 0.63f, 0.95f);
		look.inStoreHeaderBackground = new Color(0.2f, 0.2f, 0.2f);
		look.inStoreHeaderTitleColor = new Color(1, 0.8f, 0);
		look.inStoreScrollerBackground = new Color(0.1f, 0.1f, 0.1f);

		var ads = Obj("VideoAds").With<UnityVideoAdsScript>();
		ads.StoreCanvas = storeCanvas;
		ads.StorePanel = storePanel;
		ads.PurchaseText = Label("PurchaseText", purchasePanel, "", "Untagged");
		var money = Obj("VideoMoney").With<VideoMoneyGainedScript>();
		money.VideoMoneyPanel = Obj("VideoMoneyPanel", money.gameObject);
		var garage = Obj("Garage").With<UpgradedRickshawScript>();
		garage.CongratsPanel = Obj("CongratsPanel", garage.gameObject, active: false);
		garage.NeedPlugsPanel = Obj("NeedPlugsPanel", garage.gameObject, active: false);
		garage.RequiredXpPanel = Obj("RequiredXpPanel", garage.gameObject, active: false);
		var xp = Obj("RequiredXP").With<RequiredXPTEXT>();
		xp.Panel = garage.RequiredXpPanel;
		// XPTEXT sits under RequiredXpPanel, which starts inactive, so it is inactive in hierarchy
		// too.
		xp.XPTEXT = Label("XPTEXT", garage.RequiredXpPanel, "", "Untagged").gameObject;

		// The store's entry prefab, kept in the project, not in the scene.
		var sample = Obj("SampleButton");
		// Each field set below points inside SampleButton, the kind of reference Engine.Remap
		// redirects to the copy when the object is cloned.
		var entry = sample.With<SampleButton>();
		entry.button = sample.With<Button>();
		sample.With<Image>();
		sample.With<LayoutElement>();
		entry.itemNameAmountText = Label("ItemNameAmountText", sample, "Item", "Untagged");
		entry.itemImage = Obj("ItemImage", sample).With<Image>();
		entry.itemPriceText = Label("ItemPriceText", sample, "Price", "Untagged");
		entry.itemPriceImage = Obj("ItemPriceImage", sample).With<Image>();
		var store = Obj("Store").With<CreateStoreItems>();
		// Prefab takes SampleButton and its children out of Engine.objects. They get no Awake or
		// Start, and the player's Find cannot reach them, while the store keeps the object itself.
		store.sampleButton = Engine.Prefab(sample);
		store.buttonBackgroundColor = new Color(0.9f, 0.6f, 0.1f);
		// Items are listed in this order: money video, engine upgrade, back. A click on an item
		// calls the given method through the item's event.
		store.itemList.Add(Item("+1000 Money", "Watch a video", ads.showVideoAdd));
		store.itemList.Add(Item("Engine Upgrade", "10 Plugs", garage.UpgradeEngine));
		store.itemList.Add(Item("Back", "", control.StoreClose));

		var camera = Obj("MenuCamera");
		camera.With<menu_camer_script>();
		camera.With<Collider>();
		// The up and down triggers stand 200 either side of the origin on z, 10-unit cubes for the
		// menu camera's collider to meet.
		Trigger("up", new Vector3(0, 0, 200)).size = new Vector3(10, 10, 10);
		Trigger("down", new Vector3(0, 0, -200)).size = new Vector3(10, 10, 10);
		Obj("Turntable").With<rickshaw_rotate>();
		Obj("Ship").With<jahaaaz>();
		Obj("Head").With<head>();
		Obj("Reset").With<SetMoneyXpToZero>();
		Obj("Ads").With<InterstitialAdDemo>();
		var ui = Obj("UIManager");
		ui.With<uimanager>();
		ui.With<colorchanger>();
		ui.With<c0lorchanger>();
	}

	/// <summary>
	/// Each item gets a fresh Sprite named after it and its own ButtonClickedEvent holding one
	/// listener, so no two items share an event.
	/// </summary>
	static Item Item(string name, string price, UnityEngine.Events.UnityAction onClick)
	{
		var item = new Item { itemNameAmountText = name, itemPriceText = price, itemImage = new Sprite { name = name }, thingToDo = new Button.ButtonClickedEvent() };
		item.thingToDo.AddListener(onClick);
		return item;
	}

	/// <summary>
	/// Trigger objects are unparented, tagged as asked and placed at the given position, and the
	/// caller sets the size on the returned Collider. Triggers tests a pair only when at least one
	/// of its colliders is marked as a trigger.
	/// </summary>
	static Collider Trigger(string name, Vector3 position, string tag = "Untagged")
	{
		var go = Obj(name, null, tag);
		go.transform.position = position;
		var c = go.With<Collider>();
		c.isTrigger = true;
		return c;
	}

	static void Instructions()
	{
		var go = Obj("Instructions");
		var view = go.With<PanelViewScript>();
		view.ClickSound = Sound(go);
		view.Panel1 = Obj("Panel1", go);
		view.Panel2 = Obj("Panel2", go);
		view.Panel3 = Obj("Panel3", go);
		view.Panel4 = Obj("Panel4", go);
		// The four panels all start active. The Left and Right buttons call PanelViewScript's
		// LeftPanel and Rightpanel.
		ButtonObj("LeftButton", go).onClick.AddListener(view.LeftPanel);
		ButtonObj("RightButton", go).onClick.AddListener(view.Rightpanel);
	}
}
