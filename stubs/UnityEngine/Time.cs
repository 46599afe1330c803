// Stands in for Unity's engine: Time. One frame is 1/60 s of real time, scaled by timeScale.
// fixedDeltaTime, time and realtimeSinceStartup are left out.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
		public static float deltaTime { get { return timeScale / 60f; } }
	}
}
