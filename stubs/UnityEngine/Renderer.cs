// Stands in for Unity's engine: Renderer, a holder of its material; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material material = new Material ();
	}
}
