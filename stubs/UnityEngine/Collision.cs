// Stands in for Unity's engine: Collision, naming only the other object; contacts and impulse are left out.
namespace UnityEngine
{
	public class Collision
	{
		public GameObject gameObject;
	}
}
