// Stands in for Unity's engine: the QualityLevel values of Unity 4.
namespace UnityEngine
{
	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
}
