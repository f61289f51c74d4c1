// Part of the stand-in of the Unity engine: float math helpers.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = 3.14159274f;
		public const float Rad2Deg = 57.29578f;

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Round(float f) { return (float)Math.Round(f); }   // to even, like Unity
		public static int RoundToInt(float f) { return (int)Math.Round(f); }

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float PingPong(float t, float length)
		{
			float r = Repeat(t, length * 2f);
			return length - Math.Abs(r - length);
		}

		// Critically damped spring (the approximation Unity documents), maxSpeed unlimited, deltaTime = Time.deltaTime.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			if (dt <= 0f) return current;
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float k = omega * dt;
			float decay = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
			float offset = current - target;
			float temp = (currentVelocity + omega * offset) * dt;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float result = target + (offset + temp) * decay;
			if ((target - current > 0f) == (result > target))
			{
				result = target;
				currentVelocity = 0f;
			}
			return result;
		}

		internal static float Clamp01(float v) { return v < 0f ? 0f : (v > 1f ? 1f : v); }
		internal static float Clamp(float v, float min, float max) { return v < min ? min : (v > max ? max : v); }
		internal static float Repeat(float t, float length)
		{
			// A zero length gives 0 here; in Unity the same formula yields NaN, since an infinite
			// quotient times 0 is NaN.
			if (length == 0f) return 0f;
			return Clamp(t - (float)Math.Floor(t / length) * length, 0f, length);
		}
	}
}
