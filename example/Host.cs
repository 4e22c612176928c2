using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The typed commands: each drives the engine stand-in's input and frames as a player would.
/// </summary>
public static class Host
{
	public const float Frame = 1f / 30;
	public const string Usage = "commands: wait S | click NAME | click X Y | drag NAME DX DY S | key KEY | put NAME X Y Z | send NAME METHOD | show NAME | prefs [KEY VALUE] | quit";

	/// <summary>
	/// Runs one command line; false once the line is quit.
	/// </summary>
	public static bool Run(string line)
	{
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0] + "/" + w.Length)
		{
			case "wait/2": Wait(Number(w[1])); break;
			case "click/2": Press(ScreenPoint(Named(w[1], true))); break;
			case "click/3": Press(new Vector3(Number(w[1]), Number(w[2]), 0)); break;
			case "drag/5": Drag(Named(w[1], true), Number(w[2]), Number(w[3]), Number(w[4])); break;
			case "key/2": Engine.keys.Add(w[1].ToLowerInvariant()); Engine.Step(Frame); break;
			case "put/5": Named(w[1], false).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4])); break;
			case "send/3": Named(w[1], false).SendMessage(w[2]); break;
			case "show/2": Show(Named(w[1], false)); break;
			case "prefs/1": foreach (var pref in Engine.Prefs) Console.WriteLine(pref.Key + " = " + pref.Value); break;
			case "prefs/3":
				if (int.TryParse(w[2], out int value)) PlayerPrefs.SetInt(w[1], value);
				else PlayerPrefs.SetString(w[1], w[2]);
				break;
			case "quit/1": return false;
			default: Console.WriteLine(Usage); break;
		}
		return true;
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--) Engine.Step(Frame);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>
	/// The object with that name: an active one where it must be seen, else any in the scene.
	/// </summary>
	static GameObject Named(string name, bool active)
	{
		GameObject found = active ? GameObject.Find(name) : null;
		foreach (GameObject o in Engine.Objects) if (found == null && o.name == name) found = o;
		if (found == null) throw new ArgumentException("No " + (active ? "active " : "") + "object named " + name);
		return found;
	}

	/// <summary>
	/// Where the object shows on screen: the middle of its GUITexture, or where the HUD camera
	/// sees it.
	/// </summary>
	static Vector3 ScreenPoint(GameObject o)
	{
		if (o.guiTexture)
		{
			Rect inset = o.guiTexture.pixelInset;
			Vector3 p = o.transform.position;
			return new Vector3(p.x * Screen.width + inset.x + inset.width / 2, p.y * Screen.height + inset.y + inset.height / 2, 0);
		}
		return GameObject.FindGameObjectWithTag("HUDCamera").camera.WorldToScreenPoint(o.transform.position);
	}

	static void Press(Vector3 point)
	{
		Engine.mousePosition = point;
		Engine.mouseHeld = true;
		Engine.Step(Frame);
		Engine.mouseHeld = false;
		Engine.Step(Frame);
	}

	/// <summary>
	/// Holds the mouse and one finger on the object, moved by dx, dy pixels, for the given
	/// seconds, then lets go.
	/// </summary>
	static void Drag(GameObject o, float dx, float dy, float seconds)
	{
		Vector3 from = ScreenPoint(o), to = from + new Vector3(dx, dy, 0);
		Touching(from, TouchPhase.Began, true);
		for (int i = 0; i < (int)Math.Round(seconds / Frame); i++) Touching(to, i == 0 ? TouchPhase.Moved : TouchPhase.Stationary, true);
		Touching(to, TouchPhase.Ended, false);
		Engine.touches.Clear();
	}

	static void Touching(Vector3 point, TouchPhase phase, bool held)
	{
		Engine.touches.Clear();
		Engine.touches.Add(new Touch { position = point, phase = phase });
		Engine.mousePosition = point;
		Engine.mouseHeld = held;
		Engine.Step(Frame);
	}

	static void Show(GameObject o)
	{
		Transform t = o.transform;
		string line = string.Format(CultureInfo.InvariantCulture, "{0} active={1} position={2} rotationY={3:0.#} scale={4}", o.name, o.activeInHierarchy, t.position, t.eulerAngles.y, t.localScale);
		if (o.animation) line += " clip=" + Engine.PlayingClip(o.animation);
		if (o.GetComponent<TextMesh>()) line += " text=" + o.GetComponent<TextMesh>().text;
		if (o.GetComponent<SpriteRenderer>() && o.GetComponent<SpriteRenderer>().sprite) line += " sprite=" + o.GetComponent<SpriteRenderer>().sprite.name;
		else if (o.renderer && o.renderer.material.mainTexture) line += " texture=" + o.renderer.material.mainTexture.name;
		Console.WriteLine(line);
	}
}
