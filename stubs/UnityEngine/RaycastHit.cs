// Stands in for Unity's engine: RaycastHit, naming only the collider hit; point, normal and distance are left out.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
	}
}
