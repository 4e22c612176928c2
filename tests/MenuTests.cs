/*
 * Checks the menu scenes: the splash timing, the main menu buttons and sound setting, the ad prefs
 * after returning from a level, level selection with its locks, and the rate-us dialog. Prefs are
 * seeded with the host's prefs command after starting Loading. Engine.Load then brings up the
 * scene under test, so its start code reads those prefs.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void SplashOpensTheMainMenuAfterOneAndAHalfSeconds()
	{
		Start("Loading");
		// The switch must come between 1.4 s and 1.6 s.
		Do("wait 1.4");
		Assert.Equal("Loading", Scene);
		Do("wait 0.2");
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void MainMenuPlayOpensLevelSelection()
	{
		Start("MainMenuScene");
		Do("click play");
		Assert.Contains("[sound] buttonClick", Log);
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void SettingsShowsAndHidesTheSoundButtonWhichTogglesMusic()
	{
		Start("MainMenuScene");
		Do("wait 0.1", "click setting");
		Assert.True(Active("sound"));
		// Each click flips soundsEnabled, swaps the sprite between MUSICOFF and music, and stops
		// or restarts bgMusic.
		Do("click sound");
		Assert.False(StaticVariables.soundsEnabled);
		Assert.Equal("MUSICOFF", Get("sound").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Sounding("bgMusic"));
		Do("click sound");
		Assert.True(StaticVariables.soundsEnabled);
		Assert.Equal("music", Get("sound").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(Sounding("bgMusic"));
		Do("click setting");
		Assert.False(Active("sound"));
	}

	[Fact]
	public void RateMoreAppsAndEscapeGoToTheirUrlsAndTheExitAd()
	{
		Start("MainMenuScene");
		Do("click rateus", "click moreapp", "key escape");
		Assert.Contains("[url] https://example.com/rate", Log);
		Assert.Contains("[url] https://example.com/more", Log);
		Assert.Contains("[ads] showExitAd", Log);
	}

	[Fact]
	public void ComingBackFromALevelShowsTheAdsAndAlternatesTheCall()
	{
		Start("Loading");
		// With Coming_From_GP set to Yes, the menu shows ad 2, clears the flag, sets MM_Ad_Call to
		// 1 and ChartBoastPart to 0. The second load turns MM_Ad_Call back to 0.
		Do("prefs Coming_From_GP Yes", "prefs ChartBoastPart 1");
		Engine.Load("MainMenuScene");
		Do("wait 0.1");
		Assert.Contains("[ads] showAd 2", Log);
		Assert.Equal("", PlayerPrefs.GetString("Coming_From_GP"));
		Assert.Equal(1, PlayerPrefs.GetInt("MM_Ad_Call"));
		Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart"));
		Do("prefs ChartBoastPart 1");
		Engine.Load("MainMenuScene");
		Do("wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("MM_Ad_Call"));
	}

	[Fact]
	public void FirstRunUnlocksLevelOneOnlyAndLockedLevelsStay()
	{
		Start("LevelSelection");
		Do("wait 0.1");
		// A first run sets UnlockedLevels to 1. Clicking the locked Level2 stays put, while Level1
		// loads and records SelectedLevel.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.False(Active("Lock1"));
		Assert.True(Active("Lock2"));
		Assert.True(Active("Open1"));
		Assert.False(Active("Open2"));
		Do("click Level2");
		Assert.Equal("LevelSelection", Scene);
		Do("click Level1");
		Assert.Equal("Level1", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
	}

	[Fact]
	public void UnlockedLevelsShowBrightButtonsAndLoad()
	{
		Start("Loading");
		// The prefs are seeded in Loading so that LevelSelection reads 9 when it starts.
		Do("prefs UnlockedLevels 9");
		Engine.Load("LevelSelection");
		Do("wait 0.1");
		for (int i = 1; i <= 9; i++)
		{
			Assert.False(Active("Lock" + i));
			Assert.True(Active("Open" + i));
		}
		Do("click Level9");
		Assert.Equal("Level9", Scene);
		Assert.Equal(9, PlayerPrefs.GetInt("SelectedLevel"));
	}

	[Fact]
	public void LevelSelectionBackShowsAnAdAndVideoShowsARewardedAd()
	{
		Start("LevelSelection");
		Do("click Video");
		Assert.Contains("[ads] showAd 4", Log);
		Assert.Equal("LevelSelection", Scene);
		Do("click Back");
		Assert.Contains("[ads] showAd 1", Log);
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void LockedDialogOkClosesItAndBackGoesToTheMainMenu()
	{
		Start("LevelSelection");
		Do("click LockedOK");
		Assert.False(Active("LockedDialog"));
		Assert.Equal("LevelSelection", Scene);
		// Start runs again so that LockedBack is tried on a fresh dialog.
		Start("LevelSelection");
		Do("click LockedBack");
		Assert.Equal("MainMenuScene", Scene);
	}

	[Fact]
	public void RateUsNotNowCountsAndRateOpensTheStore()
	{
		Start("MainMenuScene");
		// NotNow counts in rateDialog and hides the dialog. Rate sets AlreadyRated and opens the
		// rate page.
		Do("click NotNow");
		Assert.Equal(1, PlayerPrefs.GetInt("rateDialog"));
		Assert.False(Active("RateUs"));
		Assert.Contains("[sound] btnClickSound", Log);
		Start("MainMenuScene");
		Do("click Rate");
		Assert.Equal(1, PlayerPrefs.GetInt("AlreadyRated"));
		Assert.Contains("[url] https://example.com/rate", Log);
		Assert.False(Active("RateUs"));
	}
}
