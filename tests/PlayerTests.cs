/*
 * These tests start a level, drive it with scripted Play commands (waits, drags, clicks, key
 * presses, placements) or touches pushed straight into Engine, then assert on active objects,
 * positions, animation clips, the sound log, time scale and StaticVariables flags. They cover the
 * intro camera sequences, the follow camera, the side camera during attacks, the mouse and touch
 * joysticks, and the attack flow. Some tests call Level a second time to run a second scenario in
 * the same test.
 */
using UnityEngine;
using Xunit;
using static Play;

public class PlayerTests
{
	[Fact]
	public void CubIntroShowsTheCubThenRoarsAndHandsOverToTheFollowCamera()
	{
		Start("Level1");
		Do("wait 0.1");
		Assert.True(Active("CubCamera"));
		Assert.False(Active("MainCamera"));
		Assert.Contains("[sound] cubMove", Log);
		// The six-second wait spans the rest of the cub shot, so by its end control has passed
		// from CubCamera to MainCamera.
		Do("wait 6");
		Assert.False(Active("CubCamera"));
		Assert.True(Active("MainCamera"));
		Do("wait 3");
		Assert.Equal("roar", Clip("Player"));
		// The heading is checked to one decimal place, and isCameraMove must still be true while
		// the roar plays.
		Assert.Equal(180, Get("MainCamera").transform.eulerAngles.y, 1);
		Assert.True(StaticVariables.isCameraMove);
		Do("wait 2.1");
		Assert.False(StaticVariables.isCameraMove);
		Assert.True(Get("MainCamera").GetComponent<SmoothFollowCSharp>().enabled);
		Assert.True(Active("Objective"));
	}

	/// <summary>
	/// Each row pairs a level with the signed yaw it adds to the camera, so level 2 turns left and
	/// level 7 turns right.
	/// </summary>
	[Theory]
	[InlineData(2, -90)]
	[InlineData(7, 90)]
	public void PathIntroMovesTheCameraThenTurnsItByLevel(int level, float turn)
	{
		Start("Level" + level);
		Do("wait 5");
		Assert.NotEqual(new Vector3(0, 3, -6), Position("MainCamera"));
		Assert.True(StaticVariables.isCameraMove);
		// The heading is sampled just before the turn so that, 0.2 seconds later, the camera can
		// be checked as back at its start point and rotated by exactly the row's turn.
		Do("wait 4.9");
		float heading = Get("MainCamera").transform.eulerAngles.y;
		Do("wait 0.2");
		Assert.Equal(0, Vector3.Distance(new Vector3(0, 3, -6), Position("MainCamera")), 2);
		// LerpAngle from 0 with t = 1 maps both angles into the -180 to 180 range, so wraparound
		// cannot fail the check: a heading of 10 plus -90 gives -80, and an actual eulerAngles.y
		// of 280 also maps to -80.
		Assert.Equal(Mathf.LerpAngle(0, heading + turn, 1), Mathf.LerpAngle(0, Get("MainCamera").transform.eulerAngles.y, 1), 1);
		Assert.Equal("roar", Clip("Player"));
		Do("wait 2");
		Assert.False(StaticVariables.isCameraMove);
		Assert.True(Get("MainCamera").GetComponent<SmoothFollowCSharp>().enabled);
		Assert.True(Active("Objective"));
	}

	[Fact]
	public void FollowCameraSettlesBehindAndAboveThePlayer()
	{
		Level(1);
		Do("put Player 10 0 10", "wait 5");
		Vector3 camera = Position("MainCamera");
		Assert.Equal(10, camera.x, 1);
		Assert.Equal(1.5f, camera.y, 1);
		Assert.Equal(4, camera.z, 1);
	}

	[Fact]
	public void SideCameraFollowsItsPathDuringAnAttack()
	{
		Level(3);
		Do("click AttackButton");
		Assert.True(Active("SideCamera"));
		Assert.False(Active("MainCamera"));
		Do("wait 0.7");
		// The formatted strings are compared, so float differences smaller than the printed
		// rounding still pass.
		Assert.Equal(new Vector3(6, 2, 0).ToString(), Position("SideCamera").ToString());
		Do("wait 0.2");
		Assert.True(Position("SideCamera").z > 0);
		Do("wait 0.2");
		Assert.False(Active("SideCamera"));
		Assert.True(Active("MainCamera"));
	}

	[Fact]
	public void MouseJoystickWalksAndTurnsThePlayerThenIdles()
	{
		Level(1);
		Do("drag Controls 0 40 1");
		Assert.Equal(0.75f, Position("Player").z, 1);
		Assert.Equal("idle", Clip("Player"));
		Do("drag Controls 20 0 0.5");
		Assert.True(Get("Player").transform.eulerAngles.y > 5);
	}

	[Fact]
	public void MouseJoystickBacksUpInItsLowZoneAndReadsTouchesOnPhones()
	{
		Level(1);
		Do("drag Controls 0 -40 0.5");
		Assert.True(Position("Player").z < -4);
		Level(1);
		Application.platform = RuntimePlatform.Android;
		// On Android the joystick must read the touch at (120, 136) and ignore the mouse, which
		// sits far away at (800, 300); the player therefore moves forward.
		Engine.touches.Add(new Touch { position = new Vector2(120, 136), phase = TouchPhase.Began });
		Engine.mousePosition = new Vector3(800, 300, 0);
		Do("wait 1");
		Assert.True(Position("Player").z > 0.5f);
	}

	[Fact]
	public void TouchJoystickWalksThePlayerWhileHeld()
	{
		Level(2);
		Engine.touches.Add(new Touch { position = new Vector2(120, 136), phase = TouchPhase.Began });
		Do("wait 0.5");
		Assert.Equal("walk", Clip("Player"));
		Engine.touches.Clear();
		Do("wait 0.1");
		Assert.Equal(0.25f, Position("Player").z, 1);
		Assert.Equal("idle", Clip("Player"));
	}

	[Fact]
	public void TouchJoystickFollowsItsOwnFingerAmongOthers()
	{
		Level(2);
		Engine.touches.Add(new Touch { position = new Vector2(800, 300), phase = TouchPhase.Began });
		// The joystick finger has fingerId 1 and is not first in the list, so removing the first
		// touch must not break tracking.
		Engine.touches.Add(new Touch { position = new Vector2(120, 136), phase = TouchPhase.Began, fingerId = 1 });
		Do("wait 0.5");
		Engine.touches.RemoveAt(0);
		Do("wait 0.5");
		Assert.Equal("walk", Clip("Player"));
		Assert.Equal(0.5f, Position("Player").z, 1);
		// A new finger appears and finger 1 is removed in the same frame, so the joystick must not
		// take over the new touch: the player idles and stays at z 0.5.
		Engine.touches.Add(new Touch { position = new Vector2(100, 400), phase = TouchPhase.Began, fingerId = 2 });
		Engine.touches.RemoveAt(0);
		Do("wait 0.5");
		Assert.Equal("idle", Clip("Player"));
		Assert.Equal(0.5f, Position("Player").z, 1);
	}

	[Fact]
	public void JoysticksLetGoOutsideTheLeftQuarter()
	{
		Level(1);
		Do("drag Controls 300 0 1");
		Assert.True(Position("Player").z < 0.1f);
		Assert.Equal("idle", Clip("Player"));
		Level(2);
		Engine.touches.Add(new Touch { position = new Vector2(120, 96), phase = TouchPhase.Began });
		Do("wait 0.1");
		// Sliding the held touch to x = 400 must release the joystick rather than keep steering.
		Engine.touches[0] = new Touch { position = new Vector2(400, 96), phase = TouchPhase.Moved };
		Do("wait 1");
		Assert.True(Position("Player").z < 0.1f);
		Assert.False(Get("Controls").GetComponent<PlayerJoyStick>().isJoyStickTouched);
	}

	[Fact]
	public void AttackButtonSlowsTimeSwitchesCamerasAndEatsThenRestores()
	{
		Level(1);
		// The prey is placed far from the player, yet the attack still runs with time slowed to
		// half and the HUD swapped for Skip and the side camera.
		Do("put Deer 100 0 100", "put Wolf -100 0 100", "click AttackButton");
		Assert.Equal("attack", Clip("Player"));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(Active("Skip") && Active("SideCamera"));
		Assert.False(Active("MainCamera") || Active("Controls") || Active("Bars"));
		Assert.True(StaticVariables.TigerAttack);
		Assert.Contains("[sound] lionAttack", Log);
		Do("wait 3.1");
		Assert.Contains("[sound] lionEating", Log);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("Skip") || Active("SideCamera"));
		Assert.True(Active("MainCamera") && Active("Controls"));
		Assert.Equal("idle", Clip("Player"));
	}

	[Fact]
	public void SpaceAttacksAndSkipRestoresAtOnce()
	{
		Level(2);
		Do("put Deer 100 0 100", "key space");
		Assert.Equal("attack", Clip("Player"));
		Assert.Equal(0.5f, Time.timeScale);
		// The eating sound has started by 2.1 seconds here, and clicking Skip then restores time,
		// cameras and idle at once.
		Do("wait 2.1");
		Assert.Contains("[sound] lionEating", Log);
		Do("click Skip");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("Skip") || Active("SideCamera"));
		Assert.True(Active("MainCamera"));
		Assert.Equal("idle", Clip("Player"));
	}

	[Fact]
	public void CrocodileLevelsAttackWithARoarAtFullSpeed()
	{
		Level(6);
		// Crocodile levels use attack2 with a roar, leave time at full speed and show no Skip;
		// pressing space afterwards changes nothing.
		Do("put Crocodile 100 0 100", "click AttackButton");
		Assert.Equal("attack2", Clip("Player"));
		Assert.Contains("[sound] lionRoaring", Log);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("Skip"));
		Do("key space");
		Assert.Equal("attack2", Clip("Player"));
		Assert.False(Active("Skip"));
	}
}
