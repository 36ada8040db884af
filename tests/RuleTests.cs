/*
 * These tests drive the game through Game.Run script commands: they load scenes, enter, exit or
 * stay in triggers named by object and collider, wait for a number of seconds, and tap screen
 * coordinates. Each test then checks the active scene, PlayerPrefs values or the returned output
 * text. PlayerPrefs state carries over between tests, so the ad tests set "isAdRemoved" back to 0
 * at the end.
 */
using System.Collections.Generic;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on.</summary>
public class RuleTests
{
	[Fact]
	public void NextLevelStepsUpWrapsAfterEightAndLeavesANewPlayerAlone()
	{
		// Each tuple is current level, completed level and the expected value after tapping the
		// finish popup: 7 steps up to 8, 8 wraps to 1, and 0 stays 0.
		foreach ((int current, int completed, int expected) in new[] { (7, 7, 8), (8, 8, 1), (0, 0, 0) })
		{
			PlayerPrefs.SetInt("currentlevel", current);
			PlayerPrefs.SetInt("levelcompleted", completed);
			Game.Run("load gameplay", "enter finalpopchecker2 carriage", "wait 0", "tap 540 277");
			Assert.Equal("new_menu", Engine.scene);
			Assert.Equal(expected, PlayerPrefs.GetInt("currentlevel"));
			Assert.Equal(expected, PlayerPrefs.GetInt("levelcompleted"));
		}
	}

	[Fact]
	public void FailureAndPausePanelsRestartOnlyForLevelsOneToEight()
	{
		var panels = new[] { ("enter train build", "tap 500 437"), ("exit copytriggerwalatwo respawn", "tap 500 587"),
			("enter stop2 train", "tap 500 597"), ("tap 960 50", "tap 560 530") };
		foreach ((string open, string restart) in panels)
		{
			// Level 0 must not reload gameplay, while both ends of the range, 1 and 8, must.
			foreach ((int level, bool reloads) in new[] { (0, false), (1, true), (8, true) })
			{
				PlayerPrefs.SetInt("currentlevel", level);
				Game.Run("load gameplay", "wait 0", open, "wait 0");
				// Game.Run returns the output text, and a reload shows up in it as "scene:
				// gameplay".
				Assert.Equal(reloads, Game.Run(restart).Contains("scene: gameplay"));
			}
		}
	}

	[Fact]
	public void ThePauseInterstitialIsSkippedOnceAdsAreRemoved()
	{
		PlayerPrefs.SetInt("isAdRemoved", 1);
		Game.Run("load gameplay", "wait 1.5", "tap 960 50", "wait 0", "tap 560 430");
		Assert.DoesNotContain("ad:", Game.Run("wait 1.5"));
		PlayerPrefs.SetInt("isAdRemoved", 0);
	}

	[Fact]
	public void LeavingTheRespawnTriggerWithTwoAboardOpensNoPanel()
	{
		Game.Run("load gameplay", "stay platform1 train", "wait 3", "exit copytriggerwalatwo respawn", "wait 0");
		Assert.False(Game.Shows("missionfails"));
		// A time scale of 1 shows that the game was not paused.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void OnlyTheFirstPurchaseIdRemovesAdsAndRemoveAdsDoesItDirectly()
	{
		Game.Run("load new_menu", "wait 0");
		SoomlaFoo store = Game.Find("menu").GetComponent<SoomlaFoo>();
		PlayerPrefs.SetInt("isAdRemoved", 0);
		// Both purchase callbacks with the "coins" item must leave ads enabled.
		store.OnMarketPurchase(new PurchasableVirtualItem("coins"), string.Empty, new Dictionary<string, string>());
		store.OnItemPurchased(new PurchasableVirtualItem("coins"), string.Empty);
		Assert.Equal(0, PlayerPrefs.GetInt("isAdRemoved"));
		store.remove_ads();
		Assert.Equal(1, PlayerPrefs.GetInt("isAdRemoved"));
		PlayerPrefs.SetInt("isAdRemoved", 0);
	}
}
