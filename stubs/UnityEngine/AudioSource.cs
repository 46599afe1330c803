// Stands in for Unity's engine: AudioSource, a holder of mute and volume; PlayClipAtPoint tells the
// host which clip played. No sound is made.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool mute;
		public float volume = 1f;

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			if (Engine.ClipPlayed != null)
				Engine.ClipPlayed (clip);
		}
	}
}
