// Stands in for Unity's engine: Color, a holder of its four channels and the named colours used.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f); } }
		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f); } }
	}
}
