// Stands in for Unity's engine: MonoBehaviour, the base of every script. The engine sends its
// messages by name; coroutines, Invoke and print are left out.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
	}
}
