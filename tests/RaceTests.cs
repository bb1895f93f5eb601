/*
 * Tests that each start a fresh Play, optionally already in a scene, then drive it with text
 * commands such as hold, press, wait, frames, click, call, load and fps. After those commands they
 * assert on scene objects found by name, on PlayerPrefs and on the captured log. Game time only
 * advances through these commands, so every wait or frame count below is measured from the launch
 * the constructor resets.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// Looked up again on every access, so after a scene load it returns the new Interior's
	/// component rather than a stale one.
	/// </summary>
	static NewBehaviourScript Rickshaw { get { return Play.Get<NewBehaviourScript>("Interior"); } }

	// The README's won race: up held, a pressed with the rpm in the perfect band.
	static string DriveToTheFinish(Play play)
	{
		// Up stays held for 31.5 seconds of game time in all. The first shift comes after the 5
		// second countdown, the second 3.5 seconds later.
		return play.Do("hold up", "wait 5", "press a", "wait 3.5", "press a", "wait 23", "release up");
	}

	/// <summary>
	/// At 2.9 seconds the countdown still holds gear 0 with the button disabled, and by 5 seconds
	/// it is enabled. The final Same check requires the render texture rt to be reused across
	/// frames rather than recreated.
	/// </summary>
	[Fact]
	public void TheRaceCountsDownThenShiftsAreRatedAndTheRickshawMoves()
	{
		var play = new Play("1Level");
		play.Do("hold up", "wait 2.9");
		Assert.Equal(0, Rickshaw.gearbox);
		Assert.False(Play.Get<Button>("GearButton").interactable);
		play.Do("wait 2.1", "press a", "frames 1");
		Assert.True(Play.Get<Button>("GearButton").interactable);
		Assert.Equal("Perfect Shift", Play.Text("PerfectShift"));
		Assert.Equal(1, PlayerPrefs.GetInt("PerfectShiftCount"));
		Assert.True(Play.Find("Interior").transform.position.z > 0);
		var texture = Rickshaw.rt;
		play.Do("frames 1", "release up");
		Assert.Same(texture, Rickshaw.rt);
	}

	/// <summary>
	/// The rpm is set directly, skipping acceleration, so only the level decides the rating: 0.7 is
	/// perfect on level 1 but burnout on level 7.
	/// </summary>
	[Theory]
	[InlineData("1Level", "PerfectShift", "Perfect Shift")]
	[InlineData("7Level", "BurnoutShift", "Burnout Shift")]
	public void LaterLevelsRateTheSameRpmMoreHarshly(string level, string label, string rating)
	{
		var play = new Play(level);
		play.Do("wait 3.5");
		Rickshaw.rpm_speed = 0.7f;
		play.Do("press a", "frames 1");
		Assert.Equal(rating, Play.Text(label));
	}

	/// <summary>
	/// BODY waits at z -2500 until somewhere between 2.9 and 5 seconds. Its SpeedFactor is 2 on
	/// level 1 and 3 on level 7.
	/// </summary>
	[Theory]
	[InlineData("1Level", 2)]
	[InlineData("7Level", 3)]
	public void TheOpponentSetsOffAfterTheCountdownFasterOnLaterLevels(string level, int factor)
	{
		var play = new Play(level);
		play.Do("wait 2.9");
		Assert.Equal(-2500, Play.Find("BODY").transform.position.z);
		play.Do("wait 2.1");
		Assert.True(Play.Find("BODY").transform.position.z > -2500);
		Assert.Equal(factor, Play.Get<trafficscript>("BODY").SpeedFactor);
	}

	/// <summary>
	/// One frame after being put on WallRight with a 30 degree yaw, BODY faces straight back with
	/// yaw 0.
	/// </summary>
	[Fact]
	public void WallsTurnTheOpponentBackDownTheTrack()
	{
		var play = new Play("1Level");
		var body = Play.Find("BODY").transform;
		body.eulerAngles = new Vector3(0, 30, 0);
		body.position = Play.Find("WallRight").transform.position;
		play.Do("frames 1");
		Assert.Equal(0, body.eulerAngles.y);
	}

	/// <summary>
	/// The win leaves 500 money and 22 XP from empty prefs and sets local_x to 1. The Winmenu load
	/// follows within two more seconds.
	/// </summary>
	[Fact]
	public void AKeyboardRaceIsWonAndPaysThePrizeLessTheFee()
	{
		var play = new Play("1Level");
		DriveToTheFinish(play);
		Assert.Equal("You Won", Play.Text("WinOrLoseText"));
		Assert.Equal(500, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(22, PlayerPrefs.GetInt("TOTAL_XP"));
		Assert.Equal(1, Play.Get<special>("Progress").local_x);
		Assert.Contains("scene Winmenu", play.Do("wait 2"));
		Assert.Contains("Analytics: screen Level 1", play.Log.ToString());
	}

	/// <summary>
	/// MONEY is set before the load so the scene starts with 100. No result shows at 34 seconds,
	/// and by 37 the loss has taken money to exactly 0.
	/// </summary>
	[Fact]
	public void ARaceLeftAloneIsLostAndMoneyStopsAtZero()
	{
		var play = new Play();
		PlayerPrefs.SetInt("MONEY", 100);
		play.Do("load 1Level", "wait 34");
		Assert.Equal("", Play.Text("WinOrLoseText"));
		play.Do("wait 3");
		Assert.Equal("You Lost", Play.Text("WinOrLoseText"));
		Assert.Equal(0, PlayerPrefs.GetInt("MONEY"));
	}

	/// <summary>
	/// The smoke appears between 29.5 and 31 seconds of up held with no shift.
	/// </summary>
	[Fact]
	public void HeldAtTheRedlineThirtySecondsTheEngineBlows()
	{
		var play = new Play("1Level");
		play.Do("hold up", "wait 29.5");
		Assert.False(Play.Active("Smoke"));
		play.Do("wait 1.5", "release up");
		Assert.True(Play.Active("Smoke"));
		Assert.False(Play.Get<enigneblow>("Engine").local_engine_check);
	}

	[Fact]
	public void ShiftsPlayTheShiftSoundAndPitchFollowsRpm()
	{
		var play = new Play("1Level");
		play.Do("hold up", "wait 2");
		Assert.False(Play.Get<AudioSource>("Engine").isPlaying);
		play.Do("wait 3", "press a", "frames 1", "release up");
		Assert.True(Play.Get<AudioSource>("Engine").isPlaying);
		// Exact equality, so the pitch must be rpm_speed plus one with no smoothing.
		Assert.Equal(Rickshaw.rpm_speed + 1, Play.Get<AudioSource>("Engine").pitch);
	}

	/// <summary>
	/// With timeScale 0, BODY must not move during a full second of waiting. Two frames after the
	/// second pause call, time and interior audio are back.
	/// </summary>
	[Fact]
	public void PauseStopsTimeAndAudioAndAgainResumes()
	{
		var play = new Play("1Level");
		play.Do("wait 4", "call Touch pause", "frames 1");
		float z = Play.Find("BODY").transform.position.z;
		play.Do("wait 1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(z, Play.Find("BODY").transform.position.z);
		Assert.True(Play.Active("PauseText"));
		Assert.False(Play.Get<AudioSource>("Interior").isPlaying);
		play.Do("call Touch pause", "frames 2");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Active("PauseText"));
		Assert.True(Play.Get<AudioSource>("Interior").isPlaying);
	}

	/// <summary>
	/// Two clicks on CameraButton land on Camera2. Ten frames of j put Camera4 at x -18.41, checked
	/// to three decimal places.
	/// </summary>
	[Fact]
	public void CameraButtonsSwitchCamerasAndJMovesTheFourth()
	{
		var play = new Play("1Level");
		play.Do("frames 1", "click CameraButton", "click CameraButton");
		Assert.True(Play.Get<Camera>("Camera2").enabled);
		Assert.False(Play.Get<Camera>("Camera1").enabled);
		play.Do("click BackCameraButton");
		Assert.True(Play.Get<Camera>("Camera3").enabled);
		play.Do("hold j", "frames 10", "release j");
		Assert.Equal(-18.41f, Play.Find("Camera4").transform.position.x, 3);
	}

	/// <summary>
	/// The prefs are written before Winmenu loads, so the share message carries the 300 and 12 set
	/// here.
	/// </summary>
	[Fact]
	public void WinMenuButtons()
	{
		var play = new Play();
		PlayerPrefs.SetInt("WinOrLose", 1);
		PlayerPrefs.SetInt("MONEY", 300);
		PlayerPrefs.SetInt("TOTAL_XP", 12);
		play.Do("load Winmenu", "call WinMenu ClosePanelBuuton");
		Assert.True(Play.Get<loadlevelscript>("WinMenu").WinSound.isPlaying);
		play.Do("call WinMenu StoreClose", "call WinMenu Share");
		Assert.Equal("StorePanelClose", Play.Get<Animator>("StorePanel").lastPlayed);
		Assert.Contains("I have won $300 and earned 12 XP points", play.Log.ToString());
		Assert.Contains("scene level_selsct", play.Do("call WinMenu LoadScene", "frames 1"));
		Assert.Contains("Interstitial ad shown", play.Log.ToString());
		Assert.Contains("scene menu", play.Do("load Winmenu", "call WinMenu menu"));
		play.Do("load Winmenu", "call WinMenu quit");
		Assert.True(Engine.quitting);
	}

	/// <summary>
	/// Replay must return to the level raced before Winmenu, here 20Level.
	/// </summary>
	[Fact]
	public void ReplayLoadsTheLevelRacedLastEvenTheTwentieth()
	{
		var play = new Play("20Level");
		Assert.Contains("scene 20Level", play.Do("load Winmenu", "call WinMenu replay"));
	}

	[Fact]
	public void PauseMenuButtonsLeaveOrRestartTheRace()
	{
		var play = new Play("3Level");
		Assert.Contains("scene 3Level", play.Do("call PauseMenu RestartCurrentRace"));
		Assert.Contains("scene menu", play.Do("call PauseMenu MainMenu"));
		Assert.Contains("scene level_selsct", play.Do("load Winmenu", "call Next LoadScene"));
	}

	/// <summary>
	/// Ten seconds at 20 fps switch Scenery off, while 60 fps leave it on.
	/// </summary>
	[Theory]
	[InlineData(20, false)]
	[InlineData(60, true)]
	public void ALowFrameRateTurnsTheTestSubjectOff(int fps, bool kept)
	{
		var play = new Play("1Level");
		play.Do("fps " + fps, "wait 10");
		Assert.Equal(kept, Play.Active("Scenery"));
	}

	/// <summary>
	/// Thirty frames with right held carry Car past x 6. Thirty more with up held leave Car1 behind
	/// z -150.
	/// </summary>
	[Fact]
	public void TestCarsDriveSteerAndBumpBack()
	{
		var play = new Play("cartest");
		play.Do("hold up", "hold right", "frames 30", "release right");
		Assert.True(Play.Find("Car").transform.position.x > 6);
		play.Do("frames 30", "release up");
		Assert.True(Play.Find("Car1").transform.position.z < -150);
	}

	/// <summary>
	/// At 3.5 seconds from empty prefs, Progress shows 200 money and 10 XP. GearDisplay mirrors the
	/// rickshaw's gear.
	/// </summary>
	[Fact]
	public void CopiesAndReadersFollowTheRace()
	{
		var play = new Play("1Level");
		play.Do("wait 3.5");
		Assert.Equal(200, Play.Get<main_script_controller>("Progress").LOCAL_MONEY);
		Assert.Equal(10, Play.Get<main_script_controller>("Progress").LOCAL_TOTAL_XP);
		Assert.Equal(Rickshaw.gearbox, Play.Get<gear_display>("GearDisplay").local_gear_box);
		Assert.Equal(0, Play.Get<special>("Progress").local_x);
	}
}
