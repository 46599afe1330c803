// Stands in for Unity's engine: the legacy ParticleEmitter, a holder of emit and the emission
// rates; no particles are made.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit;
		public float minEmission;
		public float maxEmission;
	}
}
