// Stands in for Unity's engine: Material, a holder of its colour and main texture; shaders are left out.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}
}
