// Stands in for Unity's engine: Mathf, with only the functions that are called.
namespace UnityEngine
{
	public static class Mathf
	{
		public const float Deg2Rad = (float)(System.Math.PI / 180.0);

		public static float Sin (float f) { return (float)System.Math.Sin (f); }
		public static float Cos (float f) { return (float)System.Math.Cos (f); }
		public static float Abs (float f) { return System.Math.Abs (f); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float MoveTowards (float current, float target, float maxDelta) { return System.Math.Abs (target - current) <= maxDelta ? target : current + System.Math.Sign (target - current) * maxDelta; }
	}
}
