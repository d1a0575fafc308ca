// Stand-in for the Unity engine (old 3.x/4.x API), not the engine: vectors, matrices, colours,
// rectangles and the engine's random numbers, with only the members that the game and the example call.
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

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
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

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		/// <summary>
		/// one and forward are internal here, so the game's scripts cannot use them; in Unity both
		/// are public.
		/// </summary>
		internal static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		internal static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public void Normalize()
		{
			// Only a length of exactly zero gives the zero vector here; Unity's Normalize also
			// gives zero for any length at or below 1e-5.
			float length = Mathf.Sqrt(Dot(this, this));
			this = length > 0 ? this * (1 / length) : zero;
		}

		public static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 Lerp(Vector3 from, Vector3 to, float t)
		{
			t = Mathf.Clamp01(t);
			return from + (to - from) * t;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static float Dot(Vector4 a, Vector4 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		}

		public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }

		public static implicit operator Vector4(Vector3 v)
		{
			return new Vector4(v.x, v.y, v.z, 0);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	/// <summary>
	/// Column-major like the engine's: element (row, column) is this[row + 4 * column]. A write
	/// copies the array first, so the struct keeps value semantics.
	/// </summary>
	public struct Matrix4x4
	{
		float[] m;

		public float this[int index]
		{
			get { return m == null ? 0 : m[index]; }
			set
			{
				float[] copy = m == null ? new float[16] : (float[])m.Clone();
				copy[index] = value;
				m = copy;
			}
		}

		internal float this[int row, int column]
		{
			get { return this[row + 4 * column]; }
			set { this[row + 4 * column] = value; }
		}

		internal static Matrix4x4 Rows(params float[] rows)
		{
			Matrix4x4 result = new Matrix4x4 { m = new float[16] };
			for (int i = 0; i < 16; i++)
				result.m[i / 4 + 4 * (i % 4)] = rows[i];
			return result;
		}

		internal Matrix4x4 Translated(Vector3 position)
		{
			Matrix4x4 result = this;
			result[0, 3] = position.x;
			result[1, 3] = position.y;
			result[2, 3] = position.z;
			return result;
		}

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return Rows(
				(1 - 2 * (q.y * q.y + q.z * q.z)) * s.x, 2 * (q.x * q.y - q.z * q.w) * s.y, 2 * (q.x * q.z + q.y * q.w) * s.z, pos.x,
				2 * (q.x * q.y + q.z * q.w) * s.x, (1 - 2 * (q.x * q.x + q.z * q.z)) * s.y, 2 * (q.y * q.z - q.x * q.w) * s.z, pos.y,
				2 * (q.x * q.z - q.y * q.w) * s.x, 2 * (q.y * q.z + q.x * q.w) * s.y, (1 - 2 * (q.x * q.x + q.y * q.y)) * s.z, pos.z,
				0, 0, 0, 1);
		}

		public Matrix4x4 inverse
		{
			get
			{
				System.Numerics.Matrix4x4 n = new System.Numerics.Matrix4x4();
				for (int row = 0; row < 4; row++)
					for (int column = 0; column < 4; column++)
						n[row, column] = this[row, column];
				System.Numerics.Matrix4x4.Invert(n, out n);
				Matrix4x4 result = new Matrix4x4 { m = new float[16] };
				for (int row = 0; row < 4; row++)
					for (int column = 0; column < 4; column++)
						result.m[row + 4 * column] = n[row, column];
				return result;
			}
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 result = new Matrix4x4 { m = new float[16] };
			for (int row = 0; row < 4; row++)
				for (int column = 0; column < 4; column++)
					for (int k = 0; k < 4; k++)
						result.m[row + 4 * column] += a[row, k] * b[k, column];
			return result;
		}

		public static Vector4 operator *(Matrix4x4 a, Vector4 v)
		{
			return new Vector4(
				a[0, 0] * v.x + a[0, 1] * v.y + a[0, 2] * v.z + a[0, 3] * v.w,
				a[1, 0] * v.x + a[1, 1] * v.y + a[1, 2] * v.z + a[1, 3] * v.w,
				a[2, 0] * v.x + a[2, 1] * v.y + a[2, 2] * v.z + a[2, 3] * v.w,
				a[3, 0] * v.x + a[3, 1] * v.y + a[3, 2] * v.z + a[3, 3] * v.w);
		}

		public Vector3 MultiplyPoint(Vector3 point)
		{
			Vector4 p = this * new Vector4(point.x, point.y, point.z, 1);
			return new Vector3(p.x / p.w, p.y / p.w, p.z / p.w);
		}

		public Vector3 MultiplyVector(Vector3 vector)
		{
			Vector4 v = this * (Vector4)vector;
			return new Vector3(v.x, v.y, v.z);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		/// <summary>
		/// Rad2Deg here, and Sqrt through Atan2 and Clamp01 below, are internal, so the game's
		/// scripts cannot call them; in Unity all are public.
		/// </summary>
		internal const float Rad2Deg = (float)(180 / Math.PI);

		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
		public static float Abs(float f) { return Math.Abs(f); }
		internal static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		internal static float Sin(float f) { return (float)Math.Sin(f); }
		internal static float Cos(float f) { return (float)Math.Cos(f); }
		internal static float Tan(float f) { return (float)Math.Tan(f); }
		internal static float Asin(float f) { return (float)Math.Asin(f); }
		internal static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		internal static float Clamp01(float value) { return Clamp(value, 0, 1); }

		/// <summary>t is clamped to 0..1.</summary>
		public static float Lerp(float from, float to, float t)
		{
			return from + (to - from) * Clamp01(t);
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float left, float top, float width, float height)
		{
			x = left;
			y = top;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Internal here, while Unity's Rect.Contains is public.
		/// </summary>
		internal bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Unity labels each field and shows two decimals; this stub rounds to whole numbers
			// without labels, so a rect at 1.4, 2, 3, 4 prints as (1, 2, 3, 4).
			return string.Format("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		/// <summary>
		/// Internal here; Unity's Color.white is public.
		/// </summary>
		internal static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>max is left out; with min above max the result lies in max + 1 .. min.</summary>
		public static int Range(int min, int max)
		{
			if (min == max)
				return min;
			return min < max ? random.Next(min, max) : random.Next(max + 1, min + 1);
		}

		/// <summary>Both ends may come out; min may be above max.</summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (random.Next(0x1000001) / (float)0x1000000);
		}
	}
}
