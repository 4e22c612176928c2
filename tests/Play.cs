using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example host does: a fresh engine, a scene, then typed commands. What the
/// game logs is kept for the test to read, and a script's exception fails the test.
/// </summary>
public static class Play
{
	static readonly StringWriter log = new StringWriter();

	static Play()
	{
		Scenes.Register();
		Console.SetOut(log);
	}

	public static void Start(string scene)
	{
		Engine.Reset();
		log.GetStringBuilder().Clear();
		StaticVariables.soundsEnabled = true;
		StaticVariables.TigerID = 1;
		StaticVariables.BgStart = false;
		StaticVariables.resetValues();
		GameMenu.show = false;
		Engine.Load(scene);
	}

	/// <summary>
	/// A level past its intro, with the objective dialog closed.
	/// </summary>
	public static void Level(int level)
	{
		Start("Level" + level);
		Do("wait 13", "click ObjectiveOK");
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Host.Run(command);
		Assert.Empty(Engine.errors);
	}

	public static string Log { get { return log.ToString(); } }

	public static void ClearLog() { log.GetStringBuilder().Clear(); }

	/// <summary>
	/// The object with that name in the scene, active or not.
	/// </summary>
	public static GameObject Get(string name)
	{
		foreach (GameObject o in Engine.Objects) if (o.name == name) return o;
		return null;
	}

	public static bool Active(string name) { return Get(name).activeInHierarchy; }

	public static string Clip(string name) { return Engine.PlayingClip(Get(name).animation); }

	public static Vector3 Position(string name) { return Get(name).transform.position; }

	/// <summary>
	/// Whether the HUD camera's source for that clip is sounding.
	/// </summary>
	public static bool Sounding(string clip)
	{
		return Get("HudCamera").GetComponents<AudioSource>().Find(s => s.clip.name == clip).isPlaying;
	}

	public static string Scene { get { return Application.loadedLevelName; } }
}
