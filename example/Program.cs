using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part: registers the game's scenes, starts one (the splash scene by default, or the
/// one named on the command line) and runs typed commands from standard input, one a line.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		string start = args.Length > 0 ? args[0] : "Loading";
		Collapsed(() => { Engine.Load(start); return true; });
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string command = line;
			if (!Collapsed(() => Host.Run(command))) break;
		}
	}

	/// <summary>
	/// Runs one command and prints what it logged, each distinct line once with its count, so a
	/// message logged every frame does not flood the screen.
	/// </summary>
	static bool Collapsed(Func<bool> action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		bool more;
		try { more = action(); }
		catch (Exception e) { log.WriteLine("error: " + e.Message); more = true; }
		finally { Console.SetOut(console); }
		List<string> lines = new List<string>();
		Dictionary<string, int> counts = new Dictionary<string, int>();
		foreach (string l in log.ToString().Split(Environment.NewLine))
		{
			if (l.Length == 0) continue;
			if (!counts.ContainsKey(l)) { counts[l] = 0; lines.Add(l); }
			counts[l]++;
		}
		foreach (string l in lines) Console.WriteLine(counts[l] > 1 ? l + " (x" + counts[l] + ")" : l);
		return more;
	}
}
