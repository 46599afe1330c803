// Stands in for Unity's engine: Ray. Raycast goes by the host's pointer, so it holds only its origin.
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;

		public Ray (Vector3 origin)
		{
			this.origin = origin;
		}
	}
}
