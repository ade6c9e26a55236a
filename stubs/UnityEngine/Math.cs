// Stand-in for the Unity engine: the vector, rotation, colour and random types that the game's
// scripts use, written from how they use them. Rotation is about z only, as in a 2D game.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }

		/// <summary>
		/// Equal within Unity's tolerance: the squared distance is below 1e-10.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object other) { return other is Vector3 v && this == v; }

		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }

		/// <summary>
		/// Moves at most maxDistanceDelta towards target and lands exactly on it when it is that
		/// close.
		/// </summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float distance = d.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f)
				return target;
			return current + d * (maxDistanceDelta / distance);
		}
	}

	/// <summary>
	/// A rotation about z, kept as a unit quaternion (0, 0, sin a/2, cos a/2).
	/// </summary>
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return FromZ(axis.z < 0f ? -angle : angle);
		}

		public Vector3 eulerAngles { get { return new Vector3(0f, 0f, Mathf.Repeat(ZAngle, 360f)); } }

		internal static Quaternion FromZ(float degrees)
		{
			double half = degrees * Math.PI / 360.0;
			return new Quaternion(0f, 0f, (float)Math.Sin(half), (float)Math.Cos(half));
		}

		internal float ZAngle { get { return (float)(2.0 * Math.Atan2(z, w) * 180.0 / Math.PI); } }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f); } }

		public static bool operator ==(Color p, Color q)
		{
			return Math.Abs(p.r - q.r) < 1e-4f && Math.Abs(p.g - q.g) < 1e-4f && Math.Abs(p.b - q.b) < 1e-4f && Math.Abs(p.a - q.a) < 1e-4f;
		}

		public static bool operator !=(Color p, Color q) { return !(p == q); }

		public override bool Equals(object other) { return other is Color c && this == c; }

		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2; }
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }

		public static float Repeat(float t, float length)
		{
			return t - (float)Math.Floor(t / length) * length;
		}

		public static float PingPong(float t, float length)
		{
			t = Repeat(t, length * 2f);
			return length - Math.Abs(t - length);
		}
	}

	/// <summary>
	/// Unity's Random: the integer Range leaves out max, the float Range does not. The host
	/// seeds it through InitState for a repeatable game.
	/// </summary>
	public static class Random
	{
		static System.Random source = new System.Random();

		public static void InitState(int seed)
		{
			source = new System.Random(seed);
		}

		public static int Range(int min, int max)
		{
			return max > min ? min + source.Next(max - min) : min;
		}

		public static float Range(float min, float max)
		{
			return min + (float)(source.NextDouble() * (max - min));
		}
	}
}
