// Stands in for Unity's engine: the CollisionDetectionMode values; they change nothing here.
namespace UnityEngine
{
	public enum CollisionDetectionMode { Discrete, Continuous, ContinuousDynamic }
}
