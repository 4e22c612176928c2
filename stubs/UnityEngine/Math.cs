// Stand-in for the Unity engine (UnityEngine): vectors, quaternions, rects, rays and the small
// math helpers that the game's scripts call. Rotations follow Unity's convention (degrees, left-
// handed, Euler applied z, then x, then y).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Vector2 here has only its fields and the two conversions, which drop z or set it to 0;
	/// Unity's Vector2 also has arithmetic operators and magnitude members.
	/// </summary>
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-6f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }

		public static Vector3 ClampMagnitude(Vector3 vector, float maxLength)
		{
			return vector.sqrMagnitude > maxLength * maxLength ? vector.normalized * maxLength : vector;
		}

		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		/// <summary>
		/// The rotation whose forward points along the given direction, with no roll.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			double yaw = Math.Atan2(forward.x, forward.z) * 180.0 / Math.PI;
			double pitch = Math.Atan2(-forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180.0 / Math.PI;
			return Euler((float)pitch, (float)yaw, 0);
		}

		public Vector3 eulerAngles
		{
			get
			{
				double m02 = 2 * (x * z + w * y), m12 = 2 * (y * z - w * x), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double ex = Math.Asin(Math.Max(-1.0, Math.Min(1.0, -m12)));
				double ey = Math.Atan2(m02, m22), ez = Math.Atan2(m10, m11);
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees(double radians)
		{
			double d = radians * 180.0 / Math.PI % 360.0;
			if (d < 0) d += 360.0;
			return d > 359.9995 ? 0 : (float)d;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		/// <summary>
		/// Lerps the short way round, so 350 to 10 passes through 0.
		/// </summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180) delta -= 360;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		internal static System.Random generator = new System.Random();

		/// <summary>
		/// A whole number from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	/// <summary>
	/// Only the collider and distance are carried here; Unity's RaycastHit also reports the hit's
	/// point, normal and transform.
	/// </summary>
	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}
}
