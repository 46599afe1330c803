// Stands in for Unity's engine: a box collider, centred on its object, unturned. Other shapes,
// centre offsets and materials are left out.
namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3 (1f, 1f, 1f);
		public bool isTrigger;
	}
}
