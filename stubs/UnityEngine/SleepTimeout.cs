// Stands in for Unity's engine: SleepTimeout, the names of Screen.sleepTimeout's settings.
namespace UnityEngine
{
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
