/*
 * Drives the level-select, win-menu and garage scenes through Play scripts and checks active
 * objects, texts and PlayerPrefs. Each test makes its Play, writes the prefs it needs, then loads
 * a scene so its scripts start from those values; keys such as MONEY, TOTAL_XP, RACESCOUNT and the
 * waiting keys carry state between loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{

	/// <summary>
	/// Starts at the level select with the given money and XP, and lets one frame pass before the
	/// test acts.
	/// </summary>
	static Play LevelSelect(int money, int xp)
	{
		var play = new Play();
		PlayerPrefs.SetInt("MONEY", money);
		PlayerPrefs.SetInt("TOTAL_XP", xp);
		play.Do("load level_selsct", "frames 1");
		return play;
	}

	[Fact]
	public void AnUnlockedRaceStaysOpenOnTheNextLoad()
	{
		// 300 money and 12 XP cover race 2, so Lock2 goes at once; after 1.1 s the unlock picture
		// names the race, and a fresh load keeps race 2 open while race 3 stays locked.
		var play = LevelSelect(300, 12);
		play.Do("call LevelMenu LockChecklevel2");
		Assert.False(Play.Active("Lock2"));
		play.Do("wait 1.1");
		Assert.True(Play.Active("UnlockImage"));
		Assert.Equal("Race 2", Play.Text("UnlockText"));
		play.Do("load level_selsct");
		Assert.False(Play.Active("Lock2"));
		Assert.True(Play.Active("Lock3"));
	}

	[Fact]
	public void UnlockingWithoutEnoughSaysWhatIsNeeded()
	{
		var play = LevelSelect(300, 12);
		play.Do("call LevelMenu LockChecklevel3");
		Assert.True(Play.Active("Lock3"));
		Assert.Equal("You need 500 money and 14 Xp !", Play.Text("ErrorText"));
	}

	[Fact]
	public void StartingAnUnlockedRaceShowsTheFeeAndLoadsIt()
	{
		var play = LevelSelect(300, 12);
		// The fee shown is the 300 held; 0.9 s later race 2's scene loads and one race is counted,
		// while race 1 starts even with no money or XP.
		play.Do("call LevelMenu LockChecklevel2", "call LevelMenu Level_2");
		Assert.True(Play.Active("LoadingPanel"));
		Assert.Equal("-300", Play.Text("DeductedMoneyText"));
		Assert.Contains("scene 2Level", play.Do("wait 0.9"));
		Assert.Equal(1, PlayerPrefs.GetInt("RACESCOUNT"));
		Assert.Contains("scene 1Level", LevelSelect(0, 0).Do("call LevelMenu Level_1"));
	}

	[Fact]
	public void ALockedRaceDoesNotStartAndAStoredTwoLocksOnlyItsOwnRace()
	{
		var play = LevelSelect(1000, 100);
		play.Do("call LevelMenu Level_3");
		Assert.Equal("You need 500 money and 14 Xp !", Play.Text("ErrorText"));
		play.Do("call LevelMenu LockChecklevel3", "call LevelMenu LockChecklevel4");
		// A stored 2 under race 4's key keeps race 4 locked, with its 800 and 20 in the error, yet
		// race 3 still starts.
		PlayerPrefs.SetInt("LocksCheck[4]", 2);
		play.Do("call LevelMenu Level_4");
		Assert.False(Play.Active("LoadingPanel"));
		Assert.Equal("You need 800 money and 20 Xp !", Play.Text("ErrorText"));
		play.Do("call LevelMenu Level_3");
		Assert.True(Play.Active("LoadingPanel"));
	}

	static void Waiting(int day, int hour, int minute)
	{
		// Writes a wait in force whose deadline is the given day of month, hour and minute.
		PlayerPrefs.SetInt("WaitingCheck", 1);
		PlayerPrefs.SetInt("WaitingCheck1", 1);
		PlayerPrefs.SetInt("OldDate", day);
		PlayerPrefs.SetInt("WaitingTime", hour);
		PlayerPrefs.SetInt("WaitingTimeMin", minute);
	}

	// A wait in force, as one begun at 22:00 leaves it: it ends tomorrow at midnight.
	static void Waiting() { Waiting(DateTime.Now.Day + 1, 0, 0); }

	[Fact]
	public void FiveRacesSetATwoHourWait()
	{
		var play = new Play();
		PlayerPrefs.SetInt("RACESCOUNT", 5);
		play.Do("load level_selsct", "frames 3");
		// The deadline is two hours on and wraps past midnight: at 23:00 it is stored as 1.
		Assert.Equal((DateTime.Now.Hour + 2) % 24, PlayerPrefs.GetInt("WaitingTime"));
		Assert.Equal(0, PlayerPrefs.GetInt("RACESCOUNT"));
		Assert.True(Play.Active("WaitingPanel"));
		// 7200 s is the two hours, used as both delay and repeat, and the notification must be
		// logged exactly once.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(play.Log.ToString(), "Tuned!, in 7200 s, every 7200 s"));
	}

	[Fact]
	public void AWaitWhoseDeadlineHasPassedEnds()
	{
		var play = new Play();
		var now = DateTime.Now;
		// 59 minutes ago: an earlier hour, a later minute.
		Waiting(now.Day, now.Hour - 1, now.Minute + 1);
		play.Do("load level_selsct", "frames 1");
		Assert.False(Play.Active("WaitingPanel"));
	}

	[Fact]
	public void WhileWaitingRacesAskForAPlugAndAPlugEndsTheWait()
	{
		var play = new Play();
		Waiting();
		play.Do("load level_selsct", "frames 1");
		Assert.True(Play.Active("WaitingPanel"));
		// Starting a race during the wait loads nothing and asks for a plug instead.
		Assert.DoesNotContain("scene 1Level", play.Do("call LevelMenu Level_1"));
		Assert.True(Play.Active("PlugPanel"));
		// Before PLUGS is written the plug does nothing and the wait goes on; with 3 plugs one is
		// spent, leaving 2, and the wait ends.
		play.Do("call TimeToPlay UsePlug", "frames 1");
		Assert.True(Play.Active("WaitingPanel"));
		PlayerPrefs.SetInt("PLUGS", 3);
		play.Do("call TimeToPlay UsePlug", "frames 1");
		Assert.False(Play.Active("WaitingPanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("PLUGS"));
		play.Do("call PlugClose ClosePlugPanel");
		Assert.False(Play.Active("PlugPanel"));
		Assert.Contains("scene 1Level", play.Do("call LevelMenu Level_1"));
	}

	[Fact]
	public void ReplayWhileWaitingShowsThePlugPanel()
	{
		var play = new Play();
		Waiting();
		play.Do("load Winmenu", "call WinMenu replay");
		Assert.Equal("Winmenu", Application.loadedLevelName);
		Assert.True(Play.Active("PlugPanel"));
	}

	[Fact]
	public void EachOfTheFourTipsShows()
	{
		var play = new Play();
		var seen = new HashSet<string>();
		// Each load may show another tip; up to 200 loads are tried until four distinct texts have
		// been seen.
		for (int i = 0; i < 200 && seen.Count < 4; i++)
		{
			play.Do("load level_selsct");
			seen.Add(Play.Text("TipText"));
		}
		Assert.Equal(4, seen.Count);
	}

	[Theory]
	[InlineData(10, 300, "CongratsPanel", 0)]
	[InlineData(10, 299, "RequiredXpPanel", 10)]
	[InlineData(9, 300, "NeedPlugsPanel", 9)]
	public void TheUpgradeNeedsTenPlugsAndThreeHundredXp(int plugs, int xp, string panel, int plugsLeft)
	{
		// Both 10 plugs and 300 XP are inclusive: 299 XP or 9 plugs shows the panel for what is
		// short and leaves plugs and engine values alone, while success spends all 10 plugs and
		// sets speed 2 and power 20.
		var play = new Play();
		PlayerPrefs.SetInt("PLUGS", plugs);
		PlayerPrefs.SetInt("TOTAL_XP", xp);
		play.Do("load menu", "frames 1", "call Garage UpgradeEngine");
		Assert.True(Play.Active(panel));
		Assert.Equal(plugsLeft, PlayerPrefs.GetInt("PLUGS"));
		Assert.Equal(panel == "CongratsPanel" ? 2 : 0, PlayerPrefs.GetInt("UpGradedEngineSpeed"));
		Assert.Equal(panel == "CongratsPanel" ? 20 : 0, PlayerPrefs.GetInt("EnginePower"));
	}

	[Fact]
	public void TheXpPromptCountsWhatIsMissingAndBDowngrades()
	{
		var play = new Play();
		// 250 of the 300 XP leaves 50 missing in the prompt; pressing b resets the stored speed 2
		// to 0.
		PlayerPrefs.SetInt("TOTAL_XP", 250);
		PlayerPrefs.SetInt("UpGradedEngineSpeed", 2);
		play.Do("load menu", "press b", "frames 1");
		Assert.Equal("You Need 50 XP More To Upgrade the Rickshaw !", Play.Text("XPTEXT"));
		Assert.Equal(0, PlayerPrefs.GetInt("UpGradedEngineSpeed"));
	}

	[Fact]
	public void DownClearsAndUpAddsAHundred()
	{
		var play = new Play();
		PlayerPrefs.SetInt("MONEY", 500);
		PlayerPrefs.SetInt("PLUGS", 4);
		// Down empties money and plugs on the menu, up on the level select adds 100 to both money
		// and XP from 0, and down works again in a race scene.
		play.Do("load menu", "press down", "frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(0, PlayerPrefs.GetInt("PLUGS"));
		play.Do("load level_selsct", "press up", "frames 1");
		Assert.Equal(100, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(100, PlayerPrefs.GetInt("TOTAL_XP"));
		play.Do("load 1Level", "press down", "frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("MONEY"));
	}

	[Theory]
	[InlineData(4, "1")]
	[InlineData(5, "0")]
	public void PlugsTextIsOneAfterExactlyFourPerfectShifts(int perfect, string shown)
	{
		var play = new Play();
		PlayerPrefs.SetInt("PerfectShiftCount", perfect);
		play.Do("load Winmenu");
		Assert.Equal(shown, Play.Text("PlugText"));
	}
}
