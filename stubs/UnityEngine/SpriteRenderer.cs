// Stands in for Unity's engine: SpriteRenderer, a holder of its tint; sprites are not drawn.
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}
}
