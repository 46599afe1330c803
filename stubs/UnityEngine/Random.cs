// Stands in for Unity's engine: Random.Range. The int form leaves out its upper bound, the float
// form takes it in. Seeds, value and the vector helpers are left out.
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random source = new System.Random ();

		public static int Range (int min, int max)
		{
			return min < max ? source.Next (min, max) : min;
		}

		public static float Range (float min, float max)
		{
			return min + (float)source.NextDouble () * (max - min);
		}
	}
}
