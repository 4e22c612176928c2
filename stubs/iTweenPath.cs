// Stand-in for iTweenPath, iTween's named path component: a working replacement written from the
// calls in src/. A path registers under its name when it wakes.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();
	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>(StringComparer.OrdinalIgnoreCase);

	void Awake() { paths[pathName] = this; }

	/// <summary>
	/// The nodes of the path with that name, or null when there is none.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		return paths.TryGetValue(requestedName, out iTweenPath path) && path ? path.nodes.ToArray() : null;
	}
}
