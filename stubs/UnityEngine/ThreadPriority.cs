// Stands in for Unity's engine: the ThreadPriority values of background loading; they change nothing here.
namespace UnityEngine
{
	public enum ThreadPriority { Low, BelowNormal, Normal, High }
}
