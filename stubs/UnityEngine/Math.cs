// Stand-in for the Unity engine, not the engine itself: the vector and number helpers that the
// scripts call.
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

		public static bool operator ==(Vector2 a, Vector2 b)
		{
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(Vector2 a, Vector2 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Vector2 v && this == v;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(x, y);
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
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		/// <summary>Halves go to the even number, as Math.Round.</summary>
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
		public static int Max(params int[] values) { return System.Linq.Enumerable.Max(values); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>A float from min to max, both included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}

		/// <summary>An int from min to max, max left out.</summary>
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}
	}
}
