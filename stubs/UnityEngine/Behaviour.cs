// Stands in for Unity's engine: Behaviour, a component that can be switched off. Leaves out
// isActiveAndEnabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
}
