// Stand-in for the Unity engine (UnityEngine): the host-side frame loop. Unity itself builds the
// scenes, calls the scripts' messages by name and feeds input; here a host registers scene
// builders, loads one, sets input and steps frames through this class.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static int frame;
		static bool building;
		static string pendingLoad;
		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<KeyValuePair<float, Object>> destroys = new List<KeyValuePair<float, Object>>();
		static List<KeyValuePair<Collider, Collider>> contacts = new List<KeyValuePair<Collider, Collider>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Input the host sets before a frame: the pointer in pixels from the bottom left, whether
		/// the button is held, keys pressed for the next frame only, and the touches.
		/// </summary>
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly List<Touch> touches = new List<Touch>();

		/// <summary>
		/// Exceptions thrown by scripts; each is logged and the frame goes on, as in Unity.
		/// </summary>
		public static readonly List<Exception> errors = new List<Exception>();

		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }

		/// <summary>
		/// The saved settings, by key.
		/// </summary>
		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		/// <summary>
		/// Adds a scene in build order; its builder creates the objects and sets their fields.
		/// </summary>
		public static void Register(string scene, Action build)
		{
			if (!builders.ContainsKey(scene)) sceneNames.Add(scene);
			builders[scene] = build;
		}

		internal static string SceneName(int index) { return sceneNames[index]; }

		/// <summary>
		/// The clip the animation is playing now, or null.
		/// </summary>
		public static string PlayingClip(Animation animation)
		{
			foreach (KeyValuePair<string, AnimationState> state in animation.states)
				if (state.Value.running) return state.Key;
			return null;
		}

		/// <summary>
		/// Loads a scene now: every object is destroyed, the scene is built, then Awake is called.
		/// </summary>
		public static void Load(string scene)
		{
			if (!builders.ContainsKey(scene)) throw new ArgumentException("No scene named " + scene);
			foreach (GameObject o in objects.ToArray()) DestroyNow(o);
			behaviours.Clear();
			destroys.Clear();
			contacts.Clear();
			pendingLoad = null;
			Time.timeSinceLevelLoad = 0;
			Application.loadedLevelName = scene;
			Application.loadedLevel = sceneNames.IndexOf(scene);
			Debug.Log("[scene] " + scene);
			building = true;
			try { builders[scene](); }
			finally { building = false; }
			foreach (GameObject o in objects.ToArray()) Wake(o);
		}

		internal static void LoadLater(string scene) { pendingLoad = scene; }

		/// <summary>
		/// Clears the scene, settings, time, input and errors, keeping the registered scenes.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			behaviours.Clear();
			destroys.Clear();
			contacts.Clear();
			errors.Clear();
			keys.Clear();
			touches.Clear();
			PlayerPrefs.values.Clear();
			pendingLoad = null;
			mouseHeld = false;
			mousePosition = Vector3.zero;
			Input.Step(false, new HashSet<string>());
			frame = 0;
			Time.time = Time.timeSinceLevelLoad = Time.realtimeSinceStartup = Time.deltaTime = 0;
			Time.timeScale = 1;
			Screen.width = 960;
			Screen.height = 640;
			Application.platform = RuntimePlatform.LinuxPlayer;
		}

		/// <summary>
		/// One frame of dt real seconds: input, Start, triggers, agents, Update, invokes and
		/// coroutines, LateUpdate, OnGUI, destroys, then a pending scene load.
		/// </summary>
		public static void Step(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Time.realtimeSinceStartup += dt;
			Input.Step(mouseHeld, keys);
			keys.Clear();

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (Live(b) && !b.started) { b.started = true; Call(b, "Start"); }
			Triggers();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (NavMeshAgent agent in o.GetComponents<NavMeshAgent>()) agent.Move();
			Send("Update");
			foreach (MonoBehaviour b in behaviours.ToArray()) RunTimers(b);
			Send("LateUpdate");
			Send("OnGUI");
			foreach (KeyValuePair<float, Object> d in destroys.ToArray())
				if (d.Key <= Time.time) { destroys.Remove(d); DestroyNow(d.Value); }
			if (pendingLoad != null) Load(pendingLoad);
		}

		static bool Live(MonoBehaviour b)
		{
			return b.awoken && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (Live(b) && b.started) Call(b, message);
		}

		static void RunTimers(MonoBehaviour b)
		{
			foreach (KeyValuePair<float, string> invoke in b.invokes.ToArray())
				if (!b.destroyed && invoke.Key <= Time.time) { b.invokes.Remove(invoke); Call(b, invoke.Value); }
			foreach (Routine r in b.routines.ToArray())
			{
				if (b.destroyed || !b.routines.Contains(r) || frame < r.resumeFrame || Time.time < r.resumeAt) continue;
				try { if (!r.Advance()) b.routines.Remove(r); }
				catch (Exception e) { b.routines.Remove(r); Fail(e); }
			}
		}

		/// <summary>
		/// Calls a method of the behaviour's class (or a base class) by name, public or private.
		/// </summary>
		internal static void Call(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo info = Find(b.GetType(), method, args.Length);
			if (info == null) return;
			try { info.Invoke(b, args); }
			catch (TargetInvocationException e) { Fail(e.InnerException); }
		}

		static MethodInfo Find(Type type, string method, int arity)
		{
			string key = type.FullName + "." + method + "/" + arity;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters().Length == arity) { found = m; break; }
			return methods[key] = found;
		}

		static void Fail(Exception e)
		{
			errors.Add(e);
			Console.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		/// <summary>
		/// A behaviour added at run time to an active object wakes at once.
		/// </summary>
		internal static void Added(MonoBehaviour b)
		{
			behaviours.Add(b);
			Wake(b.gameObject);
		}

		/// <summary>
		/// Calls Awake on every behaviour of the object and its children that is now active and
		/// has not woken yet.
		/// </summary>
		internal static void Wake(GameObject o)
		{
			if (building || !o.activeInHierarchy) return;
			foreach (Transform t in o.transform.Subtree())
				foreach (Component c in t.gameObject.components.ToArray())
					if (c is MonoBehaviour b && !b.awoken && t.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
		}

		internal static void StopCoroutines(GameObject o)
		{
			foreach (Transform t in o.transform.Subtree())
				foreach (MonoBehaviour b in t.gameObject.GetComponents<MonoBehaviour>()) b.routines.Clear();
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject o)
			{
				foreach (Transform t in o.transform.Subtree())
				{
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
					foreach (Component c in t.gameObject.components.ToArray()) DestroyNow(c);
				}
				o.transform.parent = null;
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) { behaviours.Remove(b); b.invokes.Clear(); b.routines.Clear(); }
			}
		}

		/// <summary>
		/// Box overlaps of the colliders on active objects, where one of the pair is a trigger,
		/// give OnTriggerEnter, OnTriggerStay and OnTriggerExit to the behaviours of both.
		/// </summary>
		static void Triggers()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject o in objects)
				if (o.activeInHierarchy) colliders.AddRange(o.GetComponents<Collider>());
			List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j]))
						now.Add(new KeyValuePair<Collider, Collider>(colliders[i], colliders[j]));
			List<KeyValuePair<Collider, Collider>> before = contacts;
			contacts = now;
			foreach (KeyValuePair<Collider, Collider> pair in now)
				Contact(pair, before.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (KeyValuePair<Collider, Collider> pair in before)
				if (!now.Contains(pair) && pair.Key && pair.Value && pair.Key.gameObject.activeInHierarchy && pair.Value.gameObject.activeInHierarchy)
					Contact(pair, "OnTriggerExit");
		}

		static void Contact(KeyValuePair<Collider, Collider> pair, string message)
		{
			foreach (MonoBehaviour b in pair.Key.gameObject.GetComponents<MonoBehaviour>())
				if (Live(b)) Call(b, message, pair.Value);
			foreach (MonoBehaviour b in pair.Value.gameObject.GetComponents<MonoBehaviour>())
				if (Live(b)) Call(b, message, pair.Key);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }

		/// <summary>
		/// Scales deltaTime, invokes, coroutines, tweens and clips; it persists across loads.
		/// </summary>
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

		/// <summary>
		/// The load happens at the end of the current frame.
		/// </summary>
		public static void LoadLevel(string name) { Engine.LoadLater(name); }
		public static void LoadLevel(int index) { Engine.LoadLater(Engine.SceneName(index)); }

		public static void OpenURL(string url) { Debug.Log("[url] " + url); }
	}

	public static class Input
	{
		static bool held, down, up;
		static HashSet<string> keysDown = new HashSet<string>();

		internal static void Step(bool mouseHeld, HashSet<string> keys)
		{
			down = mouseHeld && !held;
			up = !mouseHeld && held;
			held = mouseHeld;
			keysDown = new HashSet<string>(keys);
		}

		public static Vector3 mousePosition { get { return Engine.mousePosition; } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(string name) { return keysDown.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key.ToString().ToLowerInvariant()); }
		public static int touchCount { get { return Engine.touches.Count; } }
		public static Touch GetTouch(int index) { return Engine.touches[index]; }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { Space, Escape }
	public enum ScreenOrientation { LandscapeLeft }
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
		public static ScreenOrientation orientation;
	}

	/// <summary>
	/// Settings kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
	}

	/// <summary>
	/// The game's art is not here, so every load gives a blank placeholder named after the path.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path) { return new GameObject(path, false); }

		public static Object Load(string path, Type type)
		{
			if (type == typeof(Sprite)) return new Sprite { name = path };
			if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D { name = path };
			return Load(path);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("[vibrate]"); }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	/// <summary>
	/// Android's Java bridge is not here; the classes are declared only.
	/// </summary>
	public class AndroidJavaObject { }
	public class AndroidJavaClass : AndroidJavaObject { }
}
