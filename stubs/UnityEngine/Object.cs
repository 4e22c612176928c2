// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, behaviours and
// transforms. Messages (Awake, Start, Update, ...) are called by name from Engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// False for null and for an object that has been destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null) && !obj.destroyed; }

		/// <summary>
		/// Destroys the object after t scaled seconds, at the end of that frame; null does nothing.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj) Engine.ScheduleDestroy(obj, t);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		bool active = true;

		public GameObject(string name) : this(name, true) { }

		/// <summary>
		/// An object outside the scene (a loaded prefab) is never found and gets no messages.
		/// </summary>
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			Attach(transform);
			if (inScene) Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Engine.Wake(this);
			else Engine.StopCoroutines(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T found && !c.destroyed) return found;
			return null;
		}

		public List<T> GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T t && !c.destroyed) found.Add(t);
			return found;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// Adds the component whose class has this name, as Unity 4's string form does.
		/// </summary>
		public Component AddComponent(string className)
		{
			foreach (Type type in typeof(GameObject).Assembly.GetTypes())
				if (type.Name == className && typeof(Component).IsAssignableFrom(type)) return AddComponent(type);
			throw new ArgumentException("No component class named " + className);
		}

		Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			Attach(component);
			if (component is MonoBehaviour behaviour && inScene) Engine.Added(behaviour);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
		}

		/// <summary>
		/// Calls the named method on every behaviour of this object that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b) Engine.Call(b, methodName);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<KeyValuePair<float, string>> invokes = new List<KeyValuePair<float, string>>();
		internal readonly List<Routine> routines = new List<Routine>();

		/// <summary>
		/// Calls the named method of this behaviour after time scaled seconds.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			invokes.Add(new KeyValuePair<float, string>(Time.time + time, methodName));
		}

		/// <summary>
		/// Runs the routine up to its first yield now, then resumes it from the frame loop.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { body = routine };
			if (r.Advance()) routines.Add(r);
		}

		public void StopAllCoroutines() { routines.Clear(); }

		public static void print(object message) { Debug.Log(message); }
	}

	/// <summary>
	/// A running coroutine: it resumes on a later frame, once scaled time reaches resumeAt.
	/// </summary>
	internal sealed class Routine
	{
		internal IEnumerator body;
		internal int resumeFrame;
		internal float resumeAt;

		internal bool Advance()
		{
			if (!body.MoveNext()) return false;
			resumeFrame = Engine.frame + 1;
			resumeAt = body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
			return true;
		}
	}

	public sealed class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>
		/// Setting the parent keeps the local position, rotation and scale.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>
		/// Turns by the given Euler angles about the object's own axes.
		/// </summary>
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(direction);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		internal IEnumerable<Transform> Subtree()
		{
			yield return this;
			foreach (Transform child in children.ToArray())
				foreach (Transform t in child.Subtree()) yield return t;
		}
	}
}
