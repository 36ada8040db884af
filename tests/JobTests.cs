/*
 * Drives the host's commands through Game.Run and checks the outcome in PlayerPrefs, Engine.scene,
 * object activity and positions, printed lines and the texts of the last frame's drawing. The
 * tests share static state in the scripts, the engine, Time and the prefs file, so each one loads
 * its scene and sets the prefs it reads before it acts. Tap coordinates are screen pixels from the
 * top left of the 1024x768 screen and are tied to where the scripts lay out their buttons. A "wait
 * 0" runs one frame, which wakes and starts a freshly loaded scene and does one GUI pass.
 */
using System.IO;
using System;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game, through the scenes that the start builds.</summary>
public class JobTests
{
	[Fact]
	public void MenuSeedsFirstLaunchAndItsButtonsAct()
	{
		// A firstTime of 0 stands for a first launch; the menu is then expected to set it to 1 and
		// to put isAdRemoved, here 5, back to 0.
		PlayerPrefs.SetInt("firstTime", 0);
		PlayerPrefs.SetInt("isAdRemoved", 5);
		Game.Run("load new_menu", "wait 0");
		Assert.Equal(1, PlayerPrefs.GetInt("firstTime"));
		Assert.Equal(0, PlayerPrefs.GetInt("isAdRemoved"));
		// Each tap runs one frame. The button hit by the last tap asks for the selection scene,
		// which loads at the end of that frame.
		string printed = Game.Run("tap 660 680", "tap 860 680", "tap 300 680", "tap 60 680", "tap 700 580");
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=", printed);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=", printed);
		// The store's Pays starts false, so Remove Ads reaches the market but is refused.
		Assert.Contains("store: remove_ads was not paid for", printed);
		Assert.Contains("purchases to restore", printed);
		Assert.Equal("modeenjine seletion", Engine.scene);
	}

	[Fact]
	public void OnlyAPaidAdRemovalSetsIsAdRemoved()
	{
		PlayerPrefs.SetInt("isAdRemoved", 0);
		Game.Run("load new_menu", "tap 300 680");
		Assert.Equal(0, PlayerPrefs.GetInt("isAdRemoved"));
		// Pays is reset in finally so that a failure here cannot leave later tests with a store
		// that pays.
		SoomlaStore.Pays = true;
		string printed;
		try
		{
			printed = Game.Run("tap 300 680");
		}
		finally
		{
			SoomlaStore.Pays = false;
		}
		Assert.Equal(1, PlayerPrefs.GetInt("isAdRemoved"));
		Assert.Contains("isAdRemoved=1", File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")));
		Assert.Contains("ad: banner hidden", printed);
		PlayerPrefs.SetInt("isAdRemoved", 0);
		// The restore button replays the purchase paid for above, so isAdRemoved comes back to 1.
		Game.Run("tap 60 680");
		Assert.Equal(1, PlayerPrefs.GetInt("isAdRemoved"));
	}

	[Fact]
	public void SelectionSwapsTrainsAndSetsLightsAndWeather()
	{
		Game.Run("load modeenjine seletion", "wait 0");
		Assert.Equal(1, enjineselection.t_id);
		Assert.False(Game.Find("train1").activeSelf);
		Game.Run("tap 60 380", "wait 0");
		Assert.Equal(2, enjineselection.t_id);
		Assert.True(Game.Find("train1").activeSelf);
		Game.Run("tap 132 216", "wait 0");
		Assert.Equal(2, enjineselection.m_id);
		Assert.False(Game.Find("lites").activeSelf);
		Game.Run("tap 284 216", "wait 0");
		Assert.True(Game.Find("lites").activeSelf);
		Game.Run("tap 724 216", "wait 0");
		Assert.Equal(2, enjineselection.p_id);
		Assert.True(Game.Find("rain").activeSelf);
		Game.Run("tap 844 216", "wait 0");
		Assert.Equal(1, enjineselection.p_id);
		// Fog on with the rain hidden goes with p_id 1; the tap at 604 below turns both off.
		Assert.True(RenderSettings.fog && !Game.Find("rain").activeSelf);
		Game.Run("tap 604 216", "wait 0");
		Assert.False(RenderSettings.fog || Game.Find("rain").activeSelf);
		Game.Run("tap 916 720");
		Assert.Equal("levelmenu", Engine.scene);
		Game.Run("load modeenjine seletion", "tap 144 720");
		Assert.Equal("new_menu", Engine.scene);
	}

	[Fact]
	public void TheSliderDrivesTheTrainAndTheHudShowsItsSpeed()
	{
		// 45 km/h is 12.5 m/s, half of topSpeed 25. Sixty frames at that speed cover at most 12.5
		// m, and the lower bound leaves room for a frame or so before the slider's value reaches
		// the drive.
		Game.Run("load gameplay", "slider 0.5", "wait 1");
		Vector3 at = Game.Find("train").transform.position;
		Assert.InRange(at.z, 11.5f, 12.5f);
		Assert.Equal(0f, at.x);
		Assert.True(Game.Shows("45"));
		Game.Run("enter stop2 train", "wait 0.1");
		Assert.False(Game.Shows("45"));
	}

	[Fact]
	public void HornSoundsAndTheCountdownEndsInTheTimeOutPanel()
	{
		PlayerPrefs.SetInt("isAdRemoved", 0);
		Assert.Contains("sound: hornsound", Game.Run("load gameplay", "wait 0", "tap 970 269"));
		Assert.True(Game.Shows("99"));
		Game.Run("wait 98.9");
		Assert.True(Game.Shows("1") && !Game.Shows("missionfails"));
		Game.Run("wait 0.2");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Game.Shows("missionfails") && !Game.Shows("hornn") && !Game.Shows("stop"));
		// Trim drops the line break, so this checks that the ad is the only line printed during
		// those 120 frames.
		Assert.Equal("ad: interstitial 0", Game.Run("wait 2").Trim());
		Game.Run("tap 500 347");
		Assert.Equal("new_menu", Engine.scene);
	}

	[Fact]
	public void StationPromptsShowOnEntryAndTheFirstTwoHide()
	{
		Game.Run("load gameplay", "wait 0", "enter stationpopup train", "enter station2 train");
		Assert.Contains("sound: thankfew", Game.Run("enter playclip train", "wait 0"));
		Assert.True(Game.Shows("Station is ahead. Stop the Train.") && Game.Shows("Reduce Speed Station is near"));
		Game.Run("wait 2.1");
		Assert.False(Game.Shows("po"));
		Game.Run("enter popups2 train", "wait 0");
		Assert.True(Game.Shows("poup2"));
	}

	[Fact]
	public void PassengersBoardRideAndLeaveAtTheDestination()
	{
		Game.Run("load gameplay", "wait 0.1", "stay platform1 train", "wait 1.7");
		Assert.True(Game.Shows("1/2"));
		string printed = Game.Run("wait 1");
		Assert.True(Game.Shows("2/2") && Game.Shows("Hopefully You will enjoy the ride!!"));
		Assert.Contains("sound: wel2", printed);
		Game.Run("wait 5", "exit platform1 train", "slider 1", "wait 20", "slider 0", "wait 0.1");
		Assert.False(Game.Shows("Hopefully You will enjoy the ride!!"));
		// The passenger rode the 500 m with the train and stands near the destination at z 500.
		Assert.InRange(Game.Find("passenger1").transform.position.z, 490f, 500f);
		Game.Run("stay platform2 train", "wait 1");
		Assert.True(Game.Shows("0/2"));
		Assert.False(Game.Shows("missionsuccess"));
		Game.Run("wait 1.1");
		Assert.True(Game.Shows("missionsuccess"));
		Transform passenger = Game.Find("passenger2").transform;
		Assert.Null(passenger.parent);
		// At the end the passenger has been unparented from the carriage and stands within 1 m of
		// the exit.
		Assert.InRange((passenger.position - Game.Find("exit").transform.position).magnitude, 0f, 1f);
	}

	[Fact]
	public void SuccessPanelFreezesTimeAndNextUnlocksTheNextLevel()
	{
		PlayerPrefs.SetInt("currentlevel", 3);
		PlayerPrefs.SetInt("levelcompleted", 3);
		Game.Run("load gameplay", "wait 0", "enter finalpopchecker2 carriage", "wait 0.1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Game.Shows("missionsuccess") && !Game.Shows("hornn"));
		Assert.Equal("ad: interstitial 0", Game.Run("wait 2").Trim());
		// Next loads gameplay again and raises both currentlevel and levelcompleted from 3 to 4.
		Assert.Contains("scene: gameplay", Game.Run("tap 540 577"));
		Assert.Equal(4, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal(4, PlayerPrefs.GetInt("levelcompleted"));
		// The other panel button, at y 427, reloads gameplay without raising currentlevel.
		Assert.Contains("scene: gameplay", Game.Run("wait 0", "enter finalpopchecker2 carriage", "wait 0", "tap 540 427"));
		Assert.Equal(4, PlayerPrefs.GetInt("currentlevel"));
	}

	[Fact]
	public void FailurePanelsOpenOnTheirTriggersAndTheCallbacksLoad()
	{
		// Each command names an event, a trigger object and the collider that sets it off; every
		// one is expected to open the failure panel and stop time.
		foreach (string trigger in new[] { "exit copytriggerwalatwo respawn", "enter stop2 train", "enter train build" })
		{
			Game.Run("load gameplay", "wait 0", trigger, "wait 0");
			Assert.True(Game.Shows("missionfails") && Time.timeScale == 0f, trigger);
		}
		Assert.Contains("scene: gameplay", Game.Run("send train restart", "wait 0", "send hud restart", "wait 0"));
		Game.Run("send train main", "wait 0");
		Assert.Equal("new_menu", Engine.scene);
		Game.Run("load gameplay", "send hud main", "wait 0");
		Assert.Equal("new_menu", Engine.scene);
	}

	[Fact]
	public void PauseFreezesAndResumeBringsTheInterstitialASecondLater()
	{
		PlayerPrefs.SetInt("isAdRemoved", 0);
		// Pausing after 1.5 s lets the HUD's first interstitial, due a second in, print before the
		// pause, so the output checked below holds only the interstitial that follows the resume.
		Game.Run("load gameplay", "wait 1.5", "tap 960 50", "wait 0");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Game.Shows("front") && !Game.Shows("hornn"));
		Assert.DoesNotContain("ad:", Game.Run("wait 2", "tap 560 430", "wait 0.9"));
		Assert.True(Game.Shows("hornn"));
		Assert.Contains("ad: interstitial 0", Game.Run("wait 0.2"));
		Game.Run("tap 960 50", "tap 560 330");
		Assert.Equal("new_menu", Engine.scene);
	}

	[Fact]
	public void AFinishCountsAtTheSecondTriggerOnlyAfterTheFirst()
	{
		Game.Run("load gameplay", "enter cscreencount finish", "wait 0");
		Assert.DoesNotContain(Engine.drawn, d => d.text == "2/2");
		Game.Run("enter screencount finish", "enter cscreencount finish", "wait 0");
		Assert.Contains(Engine.drawn, d => d.text == "2/2" && d.rect.x == 60f);
	}

	[Fact]
	public void TheWalkerTurnsAtADibaAndTheMoverStopsAtItsCube()
	{
		Game.Run("load gameplay", "wait 1");
		// After 1 s the walker has moved about 1 m along x and the mover about 2 m along z, both
		// checked to one decimal place.
		Assert.Equal(1f, Game.Find("walker").transform.position.x, 1);
		Assert.Equal(2f, Game.Find("mover").transform.position.z, 1);
		Game.Run("enter walker diba2", "wait 1");
		Assert.Equal(0f, Game.Find("walker").transform.position.x, 1);
		Game.Run("wait 5");
		// The mover has had 6 s at speed 2, which is 12 m against the cube's 10 m, so it has to
		// end exactly on the cube.
		Assert.Equal(Game.Find("cube").transform.position, Game.Find("mover").transform.position);
	}

	[Fact]
	public void AnInterstitialShowsASecondAfterTheHudIsEnabled()
	{
		// 0.9 s is 54 frames, short of the second that the interstitial waits; 0.2 s more passes
		// it.
		Assert.DoesNotContain("ad:", Game.Run("load gameplay", "wait 0.9"));
		Assert.Contains("ad: interstitial 0", Game.Run("wait 0.2"));
	}
}
