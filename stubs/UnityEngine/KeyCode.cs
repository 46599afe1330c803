// Stands in for Unity's engine: KeyCode, with only the keys that the scripts read.
namespace UnityEngine
{
	public enum KeyCode { None, Escape }
}
