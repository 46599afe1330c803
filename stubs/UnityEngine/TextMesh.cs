// Stands in for Unity's engine: TextMesh, a holder of its text and colour; fonts and layout are left out.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}
}
