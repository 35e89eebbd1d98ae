/*
 * Exercises game rules through the UI: each test sets saved or static state, taps buttons by name,
 * advances time with Host, then checks displayed text, PlayerPrefs and the log.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and error paths that play rests on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void LevelPickerStopsAtFifteen()
	{
		StaticVariables._unlockedLevels = 15;
		Host.Wait(1);
		Tap("PLAY");
		// Sixteen taps are more than enough to pass fifteen, so the label must stay at "15/15".
		for(int i = 0; i < 16; i++)
			Tap("NEXT");
		Assert.Equal("15/15", Text("LevelNumber"));
	}

	[Fact]
	public void AGunIsNotSoldWhenTheScoreIsShort()
	{
		// A score of 999 should fall short of GUN2's price, so the score, the gun string and both
		// buttons must stay unchanged.
		PlayerPrefs.SetInt("ScoreVal", 999);
		ToGunSelection(1);
		Tap("GUN2", "GUNBUYBUTTON");
		Assert.Equal("999", Text("Score"));
		Assert.Equal("1_0_0_0_0_0_0", PlayerPrefs.GetString("UnlockedGuns"));
		Assert.True(Shows("GUNBUYBUTTON"));
		Assert.False(Shows("GUNSELECTION_PLAY"));
	}

	[Fact]
	public void AWinUnlocksOnlyTheNextLevelOfItsOwnThemeAndPaysOnce()
	{
		ToLevel(2);
		Tap("SHOOT");
		Host.Wait(3.1f);
		// The shot has already won, so calling LevelWin again checks that the 500 reward is not
		// paid twice.
		GameManager._manager.LevelWin();
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels1"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.Equal(500, PlayerPrefs.GetInt("ScoreVal"));
	}

	[Fact]
	public void TheLastLevelUnlocksNothingPastFifteenAndLeadsToTheMenu()
	{
		ToLevel(1, 14);
		Assert.Equal("3", Text("TargetCount"));
		Tap("SHOOT", "SHOOT", "SHOOT");
		Host.Wait(3.1f);
		Assert.Equal(15, PlayerPrefs.GetInt("UnlockedLevels"));
		Tap("NEXT MISSION");
		Host.Wait(3.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheFailTriggerDoesNothingAfterAWin()
	{
		ToLevel(1, 1);
		GameManager._manager.LevelWin();
		// The target is moved onto the fail trigger after the win, and no retry button may appear.
		Host.Move("Target", new Vector3(8, 0, 30));
		Assert.False(Shows("RETRY MISSION"));
	}

	[Theory]
	[InlineData("BUY_NO_ADDS", 0, "true", "1_0_0_0_0_0_0", 1)]
	[InlineData("BUY_ALL_GUNS", 1, "", "1_1_1_1_1_1", 1)]
	[InlineData("BUY_ALL_LEVELS", 2, "", "1_0_0_0_0_0_0", 15)]
	[InlineData("BUY_UNLOCK_ALL_GUNS_AND_LEVELS", 3, "", "1_1_1_1_1_1", 15)]
	public void APaidPurchaseGrantsItsOwnProduct(string button, int sku, string noAds, string guns, int levels)
	{
		Host.Wait(1);
		Tap("STORE");
		Host.Step();
		// The SKU is marked as paid before its button is tapped.
		GoogleIAB.PayForTest(Scenes.Skus[sku]);
		Tap(button);
		Assert.Equal(noAds, PlayerPrefs.GetString("NoAds"));
		Assert.Equal(guns, PlayerPrefs.GetString("UnlockedGuns"));
		Assert.Equal(levels, PlayerPrefs.GetInt("UnlockedLevels1"));
		Assert.Equal(levels, StaticVariables._unlockedLevels);
		Tap("BTN_HOME");
		Host.Step();
		// Splitting on the marker gives one more piece than there are matches, so three pieces
		// mean two interstitials.
		Assert.Equal(noAds == "true" ? 1 : 2, Log.Split("Ad: interstitial").Length - 1);
	}
}
