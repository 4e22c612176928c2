/*
 * Checks a level's flow through MainScript. It covers the 13 s intro and objective dialog before
 * the countdown, the clock text, pause and its menu, and winning with level unlocking and ad
 * counters in PlayerPrefs. It also covers failing by time or health and the menus that leave or
 * restart a level. State is read through scene objects, StaticVariables, Time.timeScale and the
 * captured log.
 */
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	/// <summary>
	/// It is fetched on each use, since each Start loads a new GameManager.
	/// </summary>
	static MainScript Main { get { return Get("GameManager").GetComponent<MainScript>(); } }

	[Fact]
	public void CountdownRunsOnlyOnceTheIntroAndObjectiveAreDone()
	{
		Start("Level1");
		// At 5 s the controls and the clock are still hidden. By 13 s the objective shows, and the
		// attack button is still hidden.
		Do("wait 5");
		Assert.False(Active("Controls"));
		Assert.Equal("", Get("TimeText").GetComponent<TextMesh>().text);
		Do("wait 8");
		Assert.True(Active("Objective"));
		Assert.False(Active("AttackButton"));
		Do("click ObjectiveOK", "wait 2");
		Assert.Equal("01:57", Get("TimeText").GetComponent<TextMesh>().text);
		Assert.True(Active("Controls") && Active("AttackButton") && Active("PauseButton") && Active("Bars"));
		// A kill count set directly must show in KillText on the next frame.
		StaticVariables.NoofAnimalsDied = 1;
		Do("wait 0.1");
		Assert.Equal("1", Get("KillText").GetComponent<TextMesh>().text);
	}

	[Theory]
	[InlineData(125.7f, "02:05")]
	[InlineData(3600f, "60:00")]
	[InlineData(-1f, "00:00")]
	public void ClockShowsMinutesAndSecondsNeverBelowZero(float seconds, string shown)
	{
		Level(1);
		// 125.7 s shows 02:05 with the fraction dropped, 3600 s shows 60:00 because minutes do not
		// wrap, and a negative time shows 00:00.
		Main.TargetTime = seconds + Host.Frame;
		Do("wait 0.04");
		Assert.Equal(shown, Get("TimeText").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void PauseStopsTimeShowsAnAdAndThePauseMenuWhichResumes()
	{
		Level(1);
		Do("click PauseButton");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("[ads] showAd 3", Log);
		Assert.True(Active("PauseMenu"));
		string shown = Get("TimeText").GetComponent<TextMesh>().text;
		Do("wait 0.1");
		Assert.False(Active("Controls") || Active("PauseButton"));
		Do("wait 3");
		// With timeScale at 0 the clock text must not change during those 3 s.
		Assert.Equal(shown, Get("TimeText").GetComponent<TextMesh>().text);
		Do("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("PauseMenu"));
		Do("wait 0.1");
		Assert.True(Active("Controls"));
	}

	[Fact]
	public void PauseMenuRestartReloadsAndMainMenuFlagsTheReturnAds()
	{
		Level(1);
		Do("click PauseButton", "click PauseRestart");
		Assert.Equal("Level1", Scene);
		Assert.True(Active("Player"));
		Do("wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Level(1);
		Do("click PauseButton", "click PauseMainMenu", "wait 0.1");
		Assert.Equal("MainMenuScene", Scene);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("[ads] showAd 2", Log);
		Assert.Equal("", PlayerPrefs.GetString("Coming_From_GP"));
		Assert.Equal(1, PlayerPrefs.GetInt("MM_Ad_Call"));
	}

	[Fact]
	public void WinningUnlocksTheNextLevelPlaysTheJingleAndShowsSuccess()
	{
		Level(1);
		// With level 1 selected, two kills unlock level 2 within a second, and the success screen
		// comes a second later.
		Do("prefs SelectedLevel 1");
		StaticVariables.NoofAnimalsDied = 2;
		Do("wait 1");
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.False(Active("LevelComplete"));
		Do("wait 1");
		Assert.True(Active("LevelComplete"));
		// Exactly one showAd 2 line is allowed, so the win must not repeat it on later frames.
		Assert.Single(Log.Split('\n'), l => l.StartsWith("[ads] showAd 2"));
		Assert.Contains("[sound] LevelSuccess", Log);
		Assert.False(Sounding("bgMusic"));
		Assert.Contains("Applovin Interstitial", Log);
		Assert.Equal(1, PlayerPrefs.GetInt("Ads"));
		Assert.Equal(1, PlayerPrefs.GetInt("ChartBoastPart"));
		Do("click Next");
		Assert.Equal("LevelSelection", Scene);
	}

	[Theory]
	[InlineData(3, 2, 4)]
	[InlineData(3, 6, 6)]
	[InlineData(9, 8, 8)]
	public void UnlockingMovesForwardOnlyAndStopsAtNine(int selected, int unlocked, int after)
	{
		Level(selected);
		Do("prefs SelectedLevel " + selected, "prefs UnlockedLevels " + unlocked);
		StaticVariables.NoofAnimalsDied = 3;
		Do("wait 0.1");
		// UnlockedLevels becomes the selected level + 1 only when that is higher. So 3 over 2
		// gives 4, 3 under 6 keeps 6, and from level 9 the 8 stays 8.
		Assert.Equal(after, PlayerPrefs.GetInt("UnlockedLevels"));
	}

	[Theory]
	[InlineData(0, "Applovin Interstitial")]
	[InlineData(6, "Admob Interstitial")]
	[InlineData(7, "chartboost Interstitial")]
	[InlineData(9, "Heyzap Interstitial")]
	public void AdLabelFollowsAdsModuloFive(int ads, string label)
	{
		// Ads 0, 6, 7 and 9 leave remainders 0, 1, 2 and 4 after division by 5, and each remainder
		// gives its own label. Each win adds one to Ads.
		Level(2);
		Do("prefs Ads " + ads);
		StaticVariables.NoofAnimalsDied = 1;
		ClearLog();
		Do("wait 2");
		Assert.Contains("[ads] LogScreen " + label, Log);
		Assert.Equal(ads + 1, PlayerPrefs.GetInt("Ads"));
	}

	[Fact]
	public void RunningOutOfTimeFailsTheLevelAndStopsTime()
	{
		Level(1);
		// With 0.5 s left, the failed screen must show between 3 s and 4 s later. Time stops and
		// the fail sounds play, but there is no lion death sound and no die clip.
		Main.TargetTime = 0.5f;
		Do("wait 3");
		Assert.False(Active("LevelFailed"));
		Do("wait 1");
		Assert.True(Active("LevelFailed"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("[sound] LevelFail", Log);
		Assert.False(Sounding("bgMusic"));
		Assert.Contains("[sound] initialSound", Log);
		Assert.DoesNotContain("[sound] lionDeath", Log);
		Assert.NotEqual("die", Clip("Player"));
	}

	[Fact]
	public void LosingAllHealthPlaysTheDeathThenFails()
	{
		Level(1);
		// Zero health plays the die clip at once, and the failed screen follows within 3 s.
		StaticVariables.mHealth = 0;
		Do("wait 0.1");
		Assert.Equal("die", Clip("Player"));
		Do("wait 3");
		Assert.True(Active("LevelFailed"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TimeLeftWithTooFewKillsIsNoLoss()
	{
		Level(1);
		StaticVariables.NoofAnimalsDied = 1;
		Do("wait 4");
		Assert.False(Active("LevelFailed") || Active("LevelComplete"));
	}

	[Fact]
	public void GameOverMainMenuAndRestartRestoreTime()
	{
		Level(1);
		StaticVariables.mHealth = 0;
		Do("wait 3.2", "click FailMainMenu");
		Assert.Equal("MainMenuScene", Scene);
		Assert.Equal(1, Time.timeScale);
		Level(1);
		StaticVariables.mHealth = 0;
		Do("wait 3.2", "click FailRestart", "wait 0.1");
		Assert.Equal("Level1", Scene);
		Assert.Equal(1, Time.timeScale);
		// Restart must also bring health back to 100.
		Assert.Equal(100, StaticVariables.mHealth, 0);
	}

	[Fact]
	public void ObjectiveOkClosesTheDialogAndShowsTheControls()
	{
		Start("Level1");
		Do("wait 13");
		Do("click ObjectiveOK");
		Assert.False(Active("Objective"));
		Assert.True(Active("Controls") && Active("PauseButton"));
	}

	[Fact]
	public void GameMenuOpensAndNotNowClosesAndMainMenuLoadsTheMenu()
	{
		Level(1);
		Do("send GameMenu Open", "wait 0.1");
		Assert.True(GameMenu.show);
		// The clicks at y 296 and y 344 hit the menu's not-now and main-menu buttons.
		Do("click 480 296");
		Assert.False(GameMenu.show);
		Assert.Equal("Level1", Scene);
		Do("send GameMenu Open", "click 480 344");
		Assert.False(GameMenu.show);
		Assert.Equal("MainMenuScene", Scene);
	}
}
