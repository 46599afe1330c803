// Stands in for Unity's engine: QualitySettings, a holder of the current level; it changes nothing drawn.
namespace UnityEngine
{
	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Good;
	}
}
