// Stands in for Unity's engine: the RigidbodyInterpolation values; they change nothing here.
namespace UnityEngine
{
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
}
