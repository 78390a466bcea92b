// A stand-in for the Unity engine, not Unity itself: the value types, enums and maths that src/ calls.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString() => $"({x:g4}, {y:g4})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 down => new Vector3(0, -1);
		public float sqrMagnitude => x * x + y * y + z * z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		// Approximately equal: a rounding error apart still counts.
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);

		public override string ToString() => $"({x:g4}, {y:g4}, {z:g4})";
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);

		public static Color Lerp(Color x, Color y, float t) =>
			new Color(Mathf.Lerp(x.r, y.r, t), Mathf.Lerp(x.g, y.g, t), Mathf.Lerp(x.b, y.b, t), Mathf.Lerp(x.a, y.a, t));

		public override string ToString() => $"RGBA({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMax => x + width;
		public float yMin => y;

		internal bool Contains(Vector2 point) => point.x >= x && point.x < xMax && point.y >= y && point.y < y + height;

		public override string ToString() => $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})";
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
		public static float Max(float a, float b) => Math.Max(a, b);
		public static float Min(float a, float b) => Math.Min(a, b);
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);

		// Eases from one value to the other as t goes from 0 to 1, flat at both ends.
		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp(t, 0, 1);
			return Lerp(from, to, t * t * (3 - 2 * t));
		}
	}

	public enum Space { World, Self }

	public enum KeyCode { S }

	public enum TextureWrapMode { Repeat, Clamp }

	public class ExecuteInEditMode : Attribute
	{
	}
}
