// Stand-in for HOTween (Holoville.HOTween), a tweening library: a working replacement written from
// the calls in src/. A path tween moves the transform along the nodes of an HOPath over its
// duration in scaled time, facing along the path, then calls its OnComplete callback.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear }

	public delegate void TweenCallback();

	public static class HOTween
	{
		public static void Init(bool permanentInstance, bool renameInstance, bool allowEditorDebugging) { }

		public static void To(object target, float duration, TweenParms parms)
		{
			PathTween tween = ((Transform)target).gameObject.AddComponent<PathTween>();
			tween.duration = duration;
			tween.parms = parms;
		}
	}

	public class TweenParms
	{
		internal PlugVector3Path path;
		internal TweenCallback onComplete;

		/// <summary>
		/// Only the "position" property along a path is tweened here.
		/// </summary>
		public TweenParms Prop(string propertyName, PlugVector3Path plugin) { path = plugin; return this; }
		public TweenParms OnComplete(TweenCallback function) { onComplete = function; return this; }
		public TweenParms Ease(EaseType easeType) { return this; }
	}

	public class PlugVector3Path
	{
		internal Vector3[] nodes;
		internal bool orient;

		public PlugVector3Path OrientToPath() { orient = true; return this; }
	}

	/// <summary>
	/// A path drawn in the scene: nodes in world positions.
	/// </summary>
	public class HOPath : MonoBehaviour
	{
		public List<Vector3> nodes = new List<Vector3>();

		public PlugVector3Path MakePlugVector3Path() { return new PlugVector3Path { nodes = nodes.ToArray() }; }
	}

	internal class PathTween : MonoBehaviour
	{
		internal float duration;
		internal TweenParms parms;
		float elapsed;

		void Update()
		{
			elapsed += Time.deltaTime;
			float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
			Vector3 next = iTween.PointOnPath(parms.path.nodes, t);
			if (parms.path.orient) transform.LookAt(next);
			transform.position = next;
			if (t < 1) return;
			Destroy(this);
			enabled = false;
			if (parms.onComplete != null) parms.onComplete();
		}
	}
}
