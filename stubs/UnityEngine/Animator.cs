// Stands in for Unity's engine: Animator, switched on and off only; it plays no animation.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
	}
}
