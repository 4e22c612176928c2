/*
 * Checks HUD pieces apart from the flow of a level. These are AudioScript's sound codes and its
 * sound switch, DialogButton press, release and touch handling, and Utils screen scaling. Also
 * covered are the health bars, the tiger texture, the water splash, the spinning objects, a GUI
 * texture inset and Timer. Input is steered by setting Engine's mouse and touch state directly,
 * then moving frames forward with wait.
 */
using UnityEngine;
using Xunit;
using static Play;

public class HudTests
{
	/// <summary>
	/// It is looked up on each use, because every Start loads a new scene.
	/// </summary>
	static AudioScript Audio { get { return Get("HudCamera").GetComponent<AudioScript>(); } }

	[Fact]
	public void AudioScriptPlaysEachCodeOnceWhileItSounds()
	{
		Start("MainMenuScene");
		Do("wait 0.1");
		// The log is cleared so that the exact match below sees only these calls. Seven playMusic
		// calls must give four lines: the repeated 0 and 10 log once each while they still sound,
		// and 15 logs nothing.
		ClearLog();
		Audio.playMusic(0);
		Audio.playMusic(0);
		Audio.playMusic(11);
		Audio.playMusic(12);
		Audio.playMusic(10);
		Audio.playMusic(10);
		Audio.playMusic(15);
		Audio.playButtonClickSound();
		Audio.playButtonClickSound();
		// Carriage returns are removed so the match holds whatever line ending the console writer
		// uses.
		Assert.Equal("[sound] animalDeath\n[sound] wildDeath\n[sound] crash1\n[sound] crash2\n[sound] buttonClick\n[sound] buttonClick\n", Log.Replace("\r", ""));
		Audio.playMusic(-1);
		Assert.Contains("[sound] bgMusic", Log);
		Audio.playMusic(-2);
		Assert.True(Sounding("bgMusic"));
	}

	[Fact]
	public void AudioScriptIsSilentWhileSoundIsOffAndMinusTwoStopsTheMusic()
	{
		Start("Level1");
		Do("wait 0.1");
		Assert.True(Sounding("cubMove"));
		// With soundsEnabled off, no call may log, -2 stops the music and stopWalkingSound stops
		// the cub's loop.
		StaticVariables.soundsEnabled = false;
		ClearLog();
		Audio.playMusic(0);
		Audio.playButtonClickSound();
		Audio.playMusic(-2);
		Assert.Equal("", Log);
		Assert.False(Sounding("bgMusic"));
		Audio.stopWalkingSound();
		Assert.False(Sounding("cubMove"));
		Do("click 10 10");
		Assert.DoesNotContain("[sound]", Log);
	}

	[Fact]
	public void ButtonPressShowsThePressedSpriteAndShrinksThenReleaseRestores()
	{
		Start("MainMenuScene");
		Do("wait 0.1");
		// Holding the mouse at (672, 256) presses the setting button. The pressed sprite and the
		// 0.5 scale last while it is held, and the sound button appears only on release.
		Engine.mousePosition = new Vector3(672, 256, 0);
		Engine.mouseHeld = true;
		Do("wait 0.5");
		Assert.Equal("settingPressed", Get("setting").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0.5f, Get("setting").transform.localScale.x, 2);
		Assert.Contains("[sound] buttonClick", Log);
		Assert.False(Active("sound"));
		Engine.mouseHeld = false;
		Do("wait 0.5");
		Assert.Equal("setting", Get("setting").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, Get("setting").transform.localScale.x, 2);
		Assert.True(Active("sound"));
	}

	[Fact]
	public void DisabledButtonStaysUpButItsMouseReleaseStillActs()
	{
		Start("MainMenuScene");
		Do("wait 0.1");
		// A disabled button keeps its normal sprite and makes no click on press, but its release
		// still opens LevelSelection.
		Get("play").GetComponent<DialogButton>().SetDisable(true);
		Engine.mouseHeld = true;
		Engine.mousePosition = new Vector3(480, 384, 0);
		Do("wait 0.5");
		Assert.Equal("play", Get("play").GetComponent<SpriteRenderer>().sprite.name);
		Assert.DoesNotContain("[sound] buttonClick", Log);
		Engine.mouseHeld = false;
		Do("wait 0.1");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void AndroidButtonsAnswerTouchesAndIgnoreThemWhenDisabled()
	{
		Start("MainMenuScene");
		// On Android the buttons read touches, so a drag over the disabled play button must
		// neither click nor load a scene.
		Application.platform = RuntimePlatform.Android;
		Do("wait 0.1");
		Get("play").GetComponent<DialogButton>().SetDisable(true);
		Do("drag play 0 0 0.2");
		Assert.Equal("MainMenuScene", Scene);
		Assert.DoesNotContain("[sound] buttonClick", Log);
		Get("play").GetComponent<DialogButton>().SetDisable(false);
		Engine.touches.Add(new Touch { position = new Vector2(480, 384), phase = TouchPhase.Began });
		// Finger 1 ends away from the button and must not load a scene, though the press on play
		// has logged a click by then. Only finger 0 ending on play loads LevelSelection.
		Engine.touches.Add(new Touch { position = new Vector2(900, 100), phase = TouchPhase.Began, fingerId = 1 });
		Do("wait 0.03");
		Engine.touches[0] = new Touch { position = new Vector2(480, 384), phase = TouchPhase.Stationary };
		Engine.touches[1] = new Touch { position = new Vector2(900, 100), phase = TouchPhase.Ended, fingerId = 1 };
		Do("wait 0.03");
		Assert.Contains("[sound] buttonClick", Log);
		Assert.Equal("MainMenuScene", Scene);
		Engine.touches.RemoveAt(1);
		Engine.touches[0] = new Touch { position = new Vector2(480, 384), phase = TouchPhase.Ended };
		Do("wait 0.03");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void ButtonsAndScreenMappingStretchWithTheScreen()
	{
		Start("MainMenuScene");
		Screen.width = 1280;
		Screen.height = 720;
		Do("wait 0.1");
		// At 1280 by 720 the play scale is expected at 640/960 × 1280/720 ≈ 1.1852, and the
		// setting button's x at three times that.
		Assert.Equal(640f / 960 * 1280 / 720, Get("play").transform.localScale.x, 3);
		Assert.Equal(3 * 640f / 960 * 1280 / 720, Get("setting").transform.localPosition.x, 3);
		// Here the x mappings multiply by 1.6 (400 to 640) and the y mappings by 1.5 (240 to 360).
		Assert.Equal(640, Utils.getX(400), 3);
		Assert.Equal(360, Utils.getY(240), 3);
		Assert.Equal(640, Utils.percX(400), 3);
		Assert.Equal(360, Utils.percY(240), 3);
		// The object helpers use fixed factors at this size: 1.0667 for a vector's x, 1.1852 for x
		// counts and x scale, and 2.6667 for y scale.
		Assert.Equal(1.0667f, Utils.getVector3(new Vector3(1, 2, 3)).x, 3);
		Assert.Equal(2 * 1.1852f, Utils.getMultiObjPosX(2), 3);
		Transform t = Get("Dog").transform;
		t.localScale = new Vector3(2, 3, 1);
		Assert.Equal(2 * 1.1852f, Utils.getMultiObjectX(t), 3);
		Assert.Equal(3 * 2.6667f, Utils.getMultiObjectY(t), 3);
		Utils.makeMultiresObject(t);
		Assert.Equal(2 * 1.1852f, t.localScale.x, 3);
		Assert.False(Utils.isInternetConnected());
	}

	[Fact]
	public void HealthBarFollowsThePlayersHealth()
	{
		Level(1);
		StaticVariables.mHealth = 50;
		Do("wait 0.1");
		// Health 50 is expected to give a bar x scale of 0.05, which is health × 0.001.
		Assert.Equal(0.05f, Get("HealthBar").transform.localScale.x, 3);
	}

	[Fact]
	public void HealthLookFacesTheMainCameraAndGrowsWithDistance()
	{
		Level(2);
		Do("put Deer 0 0 50", "wait 0.1");
		Transform bar = Get("DeerHealth").transform, camera = Get("MainCamera").transform;
		float distance = Vector3.Distance(bar.position, camera.position);
		// The bar is expected to scale at a tenth of its distance to MainCamera and to sit 2 above
		// its parent. A dot product of -1 means its forward points back at the camera.
		Assert.Equal(distance / 10, bar.localScale.x, 1);
		Assert.Equal(2, bar.localPosition.y, 3);
		Assert.Equal(-1, Vector3.Dot(bar.forward, (bar.position - camera.position).normalized), 2);
	}

	[Theory]
	[InlineData(1, "bengal_tiger")]
	[InlineData(2, "bengal_tiger white")]
	public void TigerTextureFollowsTheChosenTiger(int tiger, string texture)
	{
		Start("Loading");
		StaticVariables.TigerID = tiger;
		// TigerID is set after Start but before Level1 loads, so the texture is picked when the
		// level starts.
		Engine.Load("Level1");
		Assert.Equal(texture, Get("TigerMesh").renderer.material.mainTexture.name);
	}

	[Fact]
	public void WaterSplashesWhenThePlayerSteps()
	{
		Level(1);
		Do("put Player 10 0 0", "wait 0.1");
		Assert.Contains("[sound] WaterSplash", Log);
		StaticVariables.soundsEnabled = false;
		Do("put Player 0 0 0", "wait 0.1", "put Player 10 0 0");
		// The log is cleared only after the step, so only the next frame, with sound off, is
		// checked for a splash.
		ClearLog();
		Do("wait 0.1");
		Assert.DoesNotContain("WaterSplash", Log);
	}

	[Fact]
	public void ArrowAndMenuDisplaySpin()
	{
		Start("Level1");
		Do("wait 1");
		Assert.InRange(Get("Arrow").transform.eulerAngles.y, 76, 80);
		Start("MainMenuScene");
		Do("wait 1");
		Assert.Equal(24, Get("Dog").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void MultiresolutionObjectScalesItsGuiTexture()
	{
		Level(1);
		Rect inset = Get("Controls").guiTexture.pixelInset;
		Assert.Equal(-48, inset.x, 2);
		// The inset is expected to be centred: x is minus half of the width 96, and y is minus
		// half of the height 106.67.
		Assert.Equal(-53.33f, inset.y, 2);
		Assert.Equal(96, inset.width, 2);
		Assert.Equal(106.67f, inset.height, 2);
	}

	[Fact]
	public void TimerCountsPausesTogglesAndShifts()
	{
		Start("AdsTest");
		Timer timer = new GameObject("Timer").AddComponent<Timer>();
		Assert.Equal(-1, timer.GetElapsedTime());
		timer.StartTimer();
		timer.SetTimeDuration(2);
		Do("wait 1");
		// Toggle turns true once after the 2 s duration has passed and goes back to false on the
		// next call.
		Assert.False(timer.Toggle());
		Do("wait 1.1");
		Assert.True(timer.Toggle());
		Assert.False(timer.Toggle());
		timer.pause();
		Do("wait 1");
		// While paused for 1 s, the whole-second count stays at 2. One second after resume it
		// reads about 3.1 s.
		Assert.Equal(2, timer.GetElapsedTime());
		Assert.False(timer.Toggle());
		timer.resume();
		Do("wait 1");
		Assert.Equal(3.1f, timer.GetElapsedSeconds(), 1);
		// Increment(1) takes the whole-second count from 3 to 2, and Decrement(1) brings it back
		// to 3.
		timer.Increment(1);
		Assert.Equal(2, timer.GetElapsedTime());
		timer.Decrement(1);
		Assert.Equal(3, timer.GetElapsedTime());
		// Going past either end with 10 stops the timer, and Stop clears both started and paused.
		timer.Increment(10);
		Assert.False(timer.isStarted);
		timer.StartTimer();
		timer.Decrement(10);
		Assert.False(timer.isStarted);
		timer.StartTimer();
		timer.pause();
		timer.Stop();
		Assert.False(timer.isStarted || timer.isPaused);
	}
}
