// Part of the stand-in of the Unity engine: random numbers.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		// 0..1, both ends included.
		public static float value { get { return rng.Next(0, 16777217) / 16777216f; } }

		public static float Range(float min, float max) { return min + (max - min) * value; }

		public static int Range(int min, int max)
		{
			if (max > min) return rng.Next(min, max);
			if (max == min) return min;
			return min - rng.Next(0, min - max);
		}
	}
}
