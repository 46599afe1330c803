// Stands in for Unity's engine: AudioClip, a named placeholder with no sound data.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
