/*
 * Stand-in for Unity's maths types, not Unity itself: vectors, rotations (Euler angles in
 * Unity's z, x, y order), colours, Mathf, Random and Time, with only the members the scripts use.
 */
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp(t, 0, 1); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			if (m <= maxDistanceDelta || m == 0) return target;
			return current + d / m * maxDistanceDelta;
		}

		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized;
			if (n.magnitude == 0) return identity;
			float h = angle * Mathf.Deg2Rad / 2;
			Vector3 s = n * Mathf.Sin(h);
			return new Quaternion(s.x, s.y, s.z, Mathf.Cos(h));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }

		public static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized;
			if (f.magnitude == 0) return identity;
			Vector3 r = Vector3.Cross(up, f).normalized;
			if (r.magnitude == 0) r = Vector3.Cross(Vector3.forward, f).normalized;
			Vector3 u = Vector3.Cross(f, r);
			// The rotation whose columns are r, u and f.
			float t = r.x + u.y + f.z;
			if (t > 0)
			{
				float s = Mathf.Sqrt(t + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = Mathf.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = Mathf.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float q = Mathf.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / q, (f.y + u.z) / q, q / 4, (r.y - u.x) / q);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			float d = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (d < 0) { d = -d; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			if (d > 0.9995f) return Lerp(a, b, t);
			float th = (float)Math.Acos(d);
			float sa = Mathf.Sin((1 - t) * th) / Mathf.Sin(th), sb = Mathf.Sin(t * th) / Mathf.Sin(th);
			return new Quaternion(a.x * sa + b.x * sb, a.y * sa + b.y * sb, a.z * sa + b.z * sb, a.w * sa + b.w * sb);
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			if (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			Quaternion q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float m = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		// The angles that Euler turns back into this rotation, each from 0 to 360.
		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (y * z - w * x);
				float ax = (float)Math.Asin(Mathf.Clamp(-m12, -1, 1)), ay, az;
				if (Math.Abs(m12) < 0.9999f)
				{
					ay = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
					az = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				}
				else
				{
					ay = (float)Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
					az = 0;
				}
				return new Vector3(Wrap(ax), Wrap(ay), Wrap(az));
			}
		}

		public override string ToString() { return "(" + x.ToString("F5") + ", " + y.ToString("F5") + ", " + z.ToString("F5") + ", " + w.ToString("F5") + ")"; }

		static float Wrap(float radians) { float d = radians * Mathf.Rad2Deg % 360; return d < 0 ? d + 360 : d; }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180;
		public const float Rad2Deg = 180 / PI;
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static void InitState(int seed) { source = new System.Random(seed); }

		// Both bounds can come out.
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }

		// The upper bound never comes out.
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	public static class Time
	{
		/// <summary>
		/// Plain writable fields that stay at zero until code sets them, while Unity's are
		/// read-only properties that the engine advances every frame.
		/// </summary>
		public static float deltaTime;
		public static float time;
	}
}
