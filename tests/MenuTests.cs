/*
 * Drives the story, main-menu and instructions scenes and checks which canvases and panels show,
 * what the settings store, what the store and video ad pay, and what the plugin stubs log.
 * Settings are checked in PlayerPrefs, after a reload in the same Play, and in a fresh run sharing
 * a folder with one that quit.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// A menu counts as shown by its Canvas's enabled flag, not by whether its object is active.
	/// </summary>
	static bool Shown(string canvas) { return Play.Get<Canvas>(canvas).enabled; }

	[Fact]
	public void StorySlidesShowAboutFiveSecondsApartThenTheMenuLoads()
	{
		var play = new Play("story");
		// At 1 s the first slide shows and at 6 s the second, about five seconds apart; NextSlide
		// jumps to the third and 11 s more reach the menu, with 86400 s being the daily
		// notification.
		play.Do("wait 1");
		Assert.True(Play.Find("GameScene1").activeSelf);
		Assert.False(Play.Find("GameScene2").activeSelf);
		play.Do("wait 5");
		Assert.True(Play.Find("GameScene2").activeSelf);
		play.Do("call Slides NextSlide", "frames 1");
		Assert.True(Play.Find("GameScene3").activeSelf);
		Assert.Contains("scene menu", play.Do("wait 11"));
		Assert.Contains("Analytics: session started", play.Log.ToString());
		Assert.Contains("Analytics: screen Story Slides", play.Log.ToString());
		Assert.Contains("every 86400 s", play.Log.ToString());
		Assert.Contains("scene menu", new Play("story").Do("call Slides SkipToMenu"));
	}

	[Theory]
	[InlineData("Settings", "SettingsCanvas", 1f)]
	[InlineData("Stats", "StatsCanvas", 1f)]
	[InlineData("Social", "SocialCanvas", 1f)]
	[InlineData("Store", "StoreCanvas", 0.75f)]
	public void EachButtonOpensItsCanvasAndItsBackButtonReturnsToTheMenuAfterTheCloseDelay(string name, string canvas, float delay)
	{
		var play = new Play("menu");
		play.Do("click " + name + "Button");
		Assert.True(Shown(canvas));
		Assert.False(Shown("MainMenuCanvas"));
		// The back button acts after the delay: Store's 0.75 s is checked unmet at 0.65 s and met
		// at 0.85 s.
		play.Do("click " + name + "BackButton", "wait " + (delay - 0.1f));
		Assert.False(Shown("MainMenuCanvas"));
		play.Do("wait 0.2");
		Assert.True(Shown("MainMenuCanvas"));
		Assert.False(Shown(canvas));
	}

	[Fact]
	public void SettingsStartAtFiftyAndKeepWhatThePlayerMoves()
	{
		var play = new Play("menu");
		Assert.Equal(50, Play.Get<Slider>("MusicSlider").value);
		Assert.Equal(50, Play.Get<Slider>("FXSlider").value);
		Assert.True(Play.Get<Toggle>("AccelerometerToggle").isOn);
		// Moved values go straight to prefs, the toggle off is stored as 0, and a reload restores
		// them with the accelerometer slider made uninteractive.
		play.Do("slide MusicSlider 20", "slide FXSlider 30", "toggle AccelerometerToggle");
		Assert.Equal(20, PlayerPrefs.GetFloat("musicvolume"));
		Assert.Equal(0, PlayerPrefs.GetInt("accelerometeron"));
		play.Do("load menu");
		Assert.Equal(20, Play.Get<Slider>("MusicSlider").value);
		Assert.Equal(30, Play.Get<Slider>("FXSlider").value);
		Assert.False(Play.Get<Toggle>("AccelerometerToggle").isOn);
		Assert.False(Play.Get<Slider>("AccelerometerSlider").interactable);
	}

	[Fact]
	public void ANewRunAfterQuitShowsTheSavedSettings()
	{
		string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
		// Quit writes the prefs into the run's folder, so the next run reads the 80, which the
		// music source turns into a volume of 0.8.
		Play.Run(folder, "menu", "slide MusicSlider 80", "quit");
		Assert.Contains("80", Play.Run(folder, "menu", "field MusicSlider Slider value"));
		Assert.Contains("0.8", Play.Run(folder, "menu", "field MainMenuScriptGameObject AudioSource volume"));
	}

	[Fact]
	public void StatsShowTheirFiveLabels()
	{
		new Play("menu").Do("click StatsButton");
		Assert.Equal(5, Play.Get<Text>("GameStatsText").text.Split('\n').Length);
		Assert.StartsWith("Total SCORE", Play.Get<Text>("GameStatsText").text);
	}

	[Fact]
	public void PlayLoadsTheLevelSelect()
	{
		Assert.Contains("scene level_selsct", new Play("menu").Do("click PlayButton"));
	}

	[Fact]
	public void MenuLookComesFromTheFields()
	{
		new Play("menu").Do("frames 1");
		var title = Play.Get<Text>("TitleText");
		Assert.Equal("Rickshaw Race", title.text);
		Assert.Equal("titlefont", title.font.name);
		Assert.Equal(60, title.fontSize);
		Assert.Equal(30, Play.Get<Text>("PlayText").fontSize);
		Assert.Equal("allfonts", Play.Get<Text>("PlayText").font.name);
		Assert.Equal(1, title.color.a);
		// The Resources stub names each placeholder by its load path, so these names are the paths
		// the menu loaded.
		Assert.Equal("play", Play.Get<Image>("PlayButton").sprite.name);
		Assert.Equal("allback", Play.Get<Image>("StoreBackButton").sprite.name);
		Assert.Equal("bgmusic", Play.Get<AudioSource>("MainMenuScriptGameObject").clip.name);
		Assert.True(Play.Get<AudioSource>("MainMenuScriptGameObject").isPlaying);
	}

	[Fact]
	public void StoreListsOneEntryPerItemWithItsOwnTextsAndClick()
	{
		new Play("menu").Do("frames 1");
		// Store entries are the children of ContentPanel, one SampleButton each, in item order.
		var entries = Engine.All.Where(o => o.transform.parent == Play.Find("ContentPanel").transform).Select(o => o.GetComponent<SampleButton>()).ToArray();
		Assert.Equal(new[] { "+1000 Money", "Engine Upgrade", "Back" }, Array.ConvertAll(entries, e => e.itemNameAmountText.text));
		Assert.Equal("10 Plugs", entries[1].itemPriceText.text);
		Assert.Equal("Engine Upgrade", entries[1].itemImage.sprite.name);
		Assert.Equal(600, entries[0].GetComponent<LayoutElement>().minWidth);
		// Clicking the money entry adds its 1000 to MONEY.
		entries[0].button.onClick.Invoke();
		Assert.Equal(1000, PlayerPrefs.GetInt("MONEY"));
	}

	[Fact]
	public void AWatchedVideoPaysOnceInTenMinutes()
	{
		var play = new Play("menu");
		// The ad stub finishes every video, so the first call pays 1000 and shows it; a second
		// within ten minutes pays nothing and opens the purchase canvas.
		play.Do("frames 1", "click StoreButton", "call VideoAds showVideoAdd");
		Assert.Equal(1000, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal("1000", Play.Get<Text>("Text_money").text);
		play.Do("call VideoAds showVideoAdd");
		Assert.Equal(1000, PlayerPrefs.GetInt("MONEY"));
		Assert.StartsWith("Video Not Available.", Play.Get<Text>("PurchaseText").text);
		Assert.True(Shown("PurchaseCanvas"));
		// Closing that canvas is back at the store by 1.1 s.
		play.Do("call VideoAds purchasePanelClose", "wait 1.1");
		Assert.True(Shown("StoreCanvas"));
		Assert.False(Shown("PurchaseCanvas"));
	}

	[Theory]
	[InlineData(-11, 1000)]
	[InlineData(-9, 0)]
	public void TheVideoCooldownIsTenMinutes(int minutesAgo, int paid)
	{
		var play = new Play("menu");
		// The last payout is stored as a DateTime string; 11 minutes ago pays 1000, 9 minutes ago
		// nothing.
		PlayerPrefs.SetString("videoAdTime", DateTime.Now.AddMinutes(minutesAgo).ToString());
		play.Do("frames 1", "call VideoAds showVideoAdd");
		Assert.Equal(paid, PlayerPrefs.GetInt("MONEY"));
	}

	[Fact]
	public void VideoMoneyPanelCloses()
	{
		new Play("menu").Do("call VideoMoney ClosePanel");
		Assert.False(Play.Find("VideoMoneyPanel").activeSelf);
	}

	[Fact]
	public void InstructionsMoveBetweenPanelsAndLeftOfTheFirstGoesToTheMenu()
	{
		var play = new Play("instructions");
		// Two rights from Panel1 reach Panel3 and two lefts return; left on the first panel leaves
		// for the menu.
		play.Do("frames 1", "click RightButton", "click RightButton", "frames 1");
		Assert.True(Play.Find("Panel3").activeSelf);
		Assert.False(Play.Find("Panel1").activeSelf);
		play.Do("click LeftButton", "click LeftButton", "frames 1");
		Assert.True(Play.Find("Panel1").activeSelf);
		Assert.Contains("scene menu", play.Do("click LeftButton", "frames 1"));
	}

	[Fact]
	public void SpaceTakesNumberedScreenshots()
	{
		var play = new Play("story");
		// Two held frames give shots numbered 0 and 1, and the release stops any further shot.
		play.Do("hold space", "frames 2", "release space", "frames 1");
		Assert.Contains("FIRSTFIRSTSIGHT0.png", play.Log.ToString());
		Assert.Contains("FIRSTFIRSTSIGHT1.png", play.Log.ToString());
		Assert.DoesNotContain("FIRSTFIRSTSIGHT2.png", play.Log.ToString());
	}

	[Fact]
	public void MenuCameraRunsBetweenItsTriggersAndTheSceneryMoves()
	{
		var play = new Play("menu");
		// At 1.75 s the camera has turned to face 180 and is still short of z 200; by 5.25 s it
		// faces 0 again, and the head, ship and turntable have all moved.
		play.Do("wait 1.75");
		Assert.Equal(180, Play.Find("MenuCamera").transform.eulerAngles.y);
		Assert.True(Play.Find("MenuCamera").transform.position.z < 200);
		play.Do("wait 3.5");
		Assert.Equal(0, Play.Find("MenuCamera").transform.eulerAngles.y);
		Assert.True(Play.Get<head>("Head").x > 0.3f);
		Assert.NotEqual(0, Play.Find("Head").transform.eulerAngles.y);
		Assert.True(Play.Find("Ship").transform.position.x < 0);
		Assert.NotEqual(0, Play.Find("Turntable").transform.eulerAngles.y);
	}

	[Fact]
	public void TheParametrisedNotificationIsSentOnce()
	{
		var play = new Play("story");
		// Within the story's first second the parametrised notification is logged exactly once.
		play.Do("wait 1");
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(play.Log.ToString(), "Your rickshaw is waiting"));
	}
}
