// Stands in for Unity's engine: RenderSettings, a holder of the fog density; nothing is drawn.
namespace UnityEngine
{
	public static class RenderSettings
	{
		public static float fogDensity;
	}
}
