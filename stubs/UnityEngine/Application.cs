// Stands in for Unity's engine: Application. LoadLevel takes effect at the end of the frame, when the
// host builds the level asked for. Quit, URLs and platform queries are left out.
namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate;
		public static ThreadPriority backgroundLoadingPriority;
		public static int loadedLevel { get; internal set; }
		public static bool isEditor { get { return false; } }

		public static void LoadLevel (int index)
		{
			Engine.RequestLevel (index);
		}
	}
}
