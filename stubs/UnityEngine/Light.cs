// Stands in for Unity's engine: Light, a holder of its intensity; it lights nothing.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float intensity = 1f;
	}
}
