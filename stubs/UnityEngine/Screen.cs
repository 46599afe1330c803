// Stands in for Unity's engine: Screen, a fixed 1280 x 720 screen that never sleeps or turns.
namespace UnityEngine
{
	public static class Screen
	{
		public static int sleepTimeout;
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}
}
