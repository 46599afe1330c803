// Stands in for Unity's engine: GUISkin, a named placeholder with no styles.
namespace UnityEngine
{
	public class GUISkin : Object
	{
	}
}
