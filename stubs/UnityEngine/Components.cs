// Stand-in for the Unity engine (UnityEngine): the built-in components that the game's scripts
// use (colliders, cameras, navigation, animation, audio, rendering data, GUI textures) and the
// immediate-mode GUI. Rendering is data only: nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A box of the given size centred on the object's position.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		Vector3 min { get { return transform.position - size / 2; } }
		Vector3 max { get { return transform.position + size / 2; } }

		internal bool Overlaps(Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}

		/// <summary>
		/// The distance along the ray to the box, or false when the ray misses it.
		/// </summary>
		internal bool Raycast(Ray ray, out float distance)
		{
			float near = 0, far = float.MaxValue;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] low = { min.x, min.y, min.z }, high = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(direction[i]) < 1e-8f)
				{
					if (origin[i] < low[i] || origin[i] > high[i]) { distance = 0; return false; }
					continue;
				}
				float t1 = (low[i] - origin[i]) / direction[i], t2 = (high[i] - origin[i]) / direction[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	public sealed class CharacterController : Collider
	{
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest collider on an active object that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy)
					foreach (Collider c in o.GetComponents<Collider>())
						if (c.Raycast(ray, out float distance) && distance <= maxDistance && distance < hitInfo.distance)
							hitInfo = new RaycastHit { collider = c, distance = distance };
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// An orthographic camera: the screen maps onto orthographicSize world units above and below
	/// its position, looking along its forward.
	/// </summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5;

		float unit { get { return orthographicSize / (Screen.height / 2f); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 origin = transform.position + transform.right * ((position.x - Screen.width / 2f) * unit) + transform.up * ((position.y - Screen.height / 2f) * unit);
			return new Ray(origin, transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			return new Vector3(Screen.width / 2f + Vector3.Dot(d, transform.right) / unit, Screen.height / 2f + Vector3.Dot(d, transform.up) / unit, Vector3.Dot(d, transform.forward));
		}
	}

	/// <summary>
	/// Walks straight toward its destination at speed, every frame that it is enabled.
	/// </summary>
	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f, acceleration = 8, stoppingDistance;
		Vector3 target;
		bool hasDestination;

		public Vector3 destination { get { return target; } set { target = value; hasDestination = true; } }
		public bool pathPending { get { return false; } }
		public bool hasPath { get { return hasDestination; } }
		public float remainingDistance { get { return hasDestination ? Vector3.Distance(transform.position, target) : 0; } }
		public Vector3 velocity { get; private set; }

		internal void Move()
		{
			velocity = Vector3.zero;
			if (!enabled || !hasDestination || Time.deltaTime <= 0) return;
			Vector3 way = target - transform.position;
			float step = speed * Time.deltaTime;
			Vector3 move = way.magnitude <= step ? way : way.normalized * step;
			transform.position += move;
			velocity = move / Time.deltaTime;
		}
	}

	public sealed class AnimationState
	{
		public float length = 1;
		public float speed = 1;
		internal bool playing;
		internal float start;

		internal bool running { get { return playing && (Time.time - start) * speed < length; } }
	}

	/// <summary>
	/// Named clips; a clip plays for length / speed scaled seconds, then stops. A clip the host did
	/// not give a length lasts one second.
	/// </summary>
	public sealed class Animation : Behaviour
	{
		internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool Play(string name)
		{
			foreach (AnimationState s in states.Values) s.playing = false;
			AnimationState state = this[name];
			state.playing = true;
			state.start = Time.time;
			return true;
		}

		public void Stop(string name) { this[name].playing = false; }

		public bool IsPlaying(string name) { return states.TryGetValue(name, out AnimationState s) && s.running; }
	}

	public sealed class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	/// <summary>
	/// Plays its clip in real time, as Unity's audio ignores timeScale; Play logs the clip's name.
	/// </summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		bool playing;
		float started;

		public bool isPlaying { get { return playing && clip != null && (loop || Time.realtimeSinceStartup - started < clip.length); } }

		public void Play()
		{
			if (clip == null) return;
			playing = true;
			started = Time.realtimeSinceStartup;
			Debug.Log("[sound] " + clip.name);
		}

		public void Stop() { playing = false; }
	}

	public class Texture : Object { }
	public sealed class Texture2D : Texture { }

	public sealed class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public sealed class Sprite : Object
	{
		public Rect rect = new Rect(0, 0, 64, 64);
		public Rect textureRect = new Rect(0, 0, 64, 64);
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	/// <summary>
	/// Its position is a fraction of the screen and pixelInset a rect in pixels around it.
	/// </summary>
	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}

	/// <summary>
	/// Immediate-mode GUI: rects in pixels from the top left; a button is true on the frame the
	/// mouse goes down inside it.
	/// </summary>
	public static class GUI
	{
		public delegate void WindowFunction(int id);
		static Vector2 offset;

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Vector2 outer = offset;
			offset = new Vector2(outer.x + clientRect.x, outer.y + clientRect.y);
			try { func(id); }
			finally { offset = outer; }
			return clientRect;
		}

		public static bool Button(Rect position, string text)
		{
			Vector2 pointer = new Vector2(Input.mousePosition.x - offset.x, Screen.height - Input.mousePosition.y - offset.y);
			return Input.GetMouseButtonDown(0) && position.Contains(pointer);
		}
	}
}
