// Plain stand-in for Unity's value types and maths (Vector2, Vector3, Quaternion, Color, Mathf,
// Random): only the members the game, the iTween replacement and the example call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return Format (x, y, z);
		}

		// "(x, y, z)" with two decimals in the invariant culture, never "-0.00".
		internal static string Format (params float[] values)
		{
			return "(" + string.Join (", ", Array.ConvertAll (values, v => {
				double rounded = Math.Round (v, 2);
				return (rounded == 0 ? 0 : rounded).ToString ("0.00", CultureInfo.InvariantCulture);
			})) + ")";
		}
	}

	/// <summary>
	/// Holds Euler angles only; there is no rotation maths.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			// Prints like a Vector3, as two-decimal values in parentheses, unlike Unity's Color,
			// which prints RGBA( ) with three decimals.
			return Vector3.Format (r, g, b, a);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return Math.Min (Math.Max (value, min), max);
		}

		public static float Repeat (float t, float length)
		{
			return t - (float)Math.Floor (t / length) * length;
		}

		public static int FloorToInt (float f)
		{
			return (int)Math.Floor (f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			// Never returns max, since NextDouble stays below 1, unlike Unity's float Range, whose
			// max is inclusive.
			return min + (float)random.NextDouble () * (max - min);
		}
	}
}
