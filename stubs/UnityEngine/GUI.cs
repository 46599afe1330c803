// Stands in for Unity's engine: the immediate-mode GUI, which draws nothing here.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;

		public static void Box (Rect position, string text, string style)
		{
		}
	}
}
