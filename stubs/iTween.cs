// Stand-in for iTween, a tweening library that no package registry serves: a working replacement
// written from the calls in src/. Each tween is a component on its object and runs on scaled time;
// a new tween of the same kind on an object replaces the old one, unless it asks for just what the
// running one does, which then runs on. Easing is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic }

	string kind;
	float delay, duration, elapsed;
	bool loop, begun, stopped;
	Vector3 value;
	Vector3[] path;
	Quaternion from, to;
	Vector3 start;

	/// <summary>
	/// Pairs of key and value; keys are matched without regard to case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// <summary>
	/// "x" and "y" give the target local scale.
	/// </summary>
	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		Launch(target, "scale", args, Number(args, "time", 1), new Vector3(Number(args, "x", scale.x), Number(args, "y", scale.y), scale.z), null);
	}

	/// <summary>
	/// "x", "y" and "z" are whole turns about the object's own axes; "speed" is in degrees per
	/// second and wins over "time"; "looptype" "loop" starts again after each run.
	/// </summary>
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Vector3 turns = new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0)) * 360;
		float largest = Math.Max(Math.Abs(turns.x), Math.Max(Math.Abs(turns.y), Math.Abs(turns.z)));
		float time = args.ContainsKey("speed") ? largest / Number(args, "speed", 1) : Number(args, "time", 1);
		Launch(target, "rotate", args, time, turns, null);
	}

	public static void LookTo(GameObject target, Vector3 looktarget, float time)
	{
		Launch(target, "look", Hash(), time, looktarget, null);
	}

	/// <summary>
	/// To "position", or along "path" from where the object stands; "speed" in units per second
	/// wins over "time".
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3[] nodes = args.ContainsKey("path") ? (Vector3[])args["path"] : new[] { (Vector3)args["position"] };
		Vector3[] way = new Vector3[nodes.Length + 1];
		way[0] = target.transform.position;
		nodes.CopyTo(way, 1);
		float time = args.ContainsKey("speed") ? Length(way) / Number(args, "speed", 1) : Number(args, "time", 1);
		Launch(target, "move", args, time, Vector3.zero, way);
	}

	/// <summary>
	/// A tween with no time and no delay is done at once; the others run from the next frame.
	/// </summary>
	static void Launch(GameObject target, string kind, Hashtable args, float time, Vector3 value, Vector3[] path)
	{
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (old.kind != kind || old.stopped) continue;
			if (path == null && (old.value - value).sqrMagnitude == 0 && old.duration == time) return;
			old.stopped = true;
			Destroy(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.duration = time;
		tween.delay = Number(args, "delay", 0);
		tween.loop = "loop".Equals(args["looptype"] as string, StringComparison.OrdinalIgnoreCase);
		tween.value = value;
		tween.path = path;
		if (time > 0 || tween.delay > 0) return;
		tween.Begin();
		tween.Apply(1);
		tween.stopped = true;
		Destroy(tween);
	}

	void Update()
	{
		if (stopped) return;
		if (delay > 0) { delay -= Time.deltaTime; return; }
		if (!begun) Begin();
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
		Apply(t);
		if (t < 1) return;
		if (loop && duration > 0) { elapsed = 0; Begin(); }
		else { stopped = true; Destroy(this); }
	}

	void Begin()
	{
		begun = true;
		start = transform.localScale;
		from = kind == "look" ? transform.rotation : transform.localRotation;
		if (kind == "look") to = Quaternion.LookRotation(value - transform.position);
	}

	void Apply(float t)
	{
		if (kind == "scale") transform.localScale = Vector3.Lerp(start, value, t);
		else if (kind == "rotate") transform.localRotation = from * Quaternion.Euler(value * t);
		else if (kind == "move") transform.position = PointOnPath(path, t);
		else
		{
			Vector3 a = from.eulerAngles, b = to.eulerAngles;
			transform.rotation = Quaternion.Euler(Mathf.LerpAngle(a.x, b.x, t), Mathf.LerpAngle(a.y, b.y, t), Mathf.LerpAngle(a.z, b.z, t));
		}
	}

	static float Length(Vector3[] nodes)
	{
		float length = 0;
		for (int i = 1; i < nodes.Length; i++) length += Vector3.Distance(nodes[i - 1], nodes[i]);
		return length;
	}

	/// <summary>
	/// The point at the given fraction of the way along the straight segments between the nodes.
	/// </summary>
	internal static Vector3 PointOnPath(Vector3[] nodes, float fraction)
	{
		float left = Length(nodes) * Mathf.Clamp01(fraction);
		for (int i = 1; i < nodes.Length; i++)
		{
			float segment = Vector3.Distance(nodes[i - 1], nodes[i]);
			if (left <= segment && segment > 0) return Vector3.Lerp(nodes[i - 1], nodes[i], left / segment);
			left -= segment;
		}
		return nodes[nodes.Length - 1];
	}
}
