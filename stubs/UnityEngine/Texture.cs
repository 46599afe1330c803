// Stands in for Unity's engine: Texture, a named blank placeholder with no pixels.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
