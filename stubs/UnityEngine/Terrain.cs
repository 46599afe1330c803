// Stands in for Unity's engine: Terrain, a holder of its tree distance; heights, trees and detail
// are left out. activeTerrain is the first active one.
namespace UnityEngine
{
	public class Terrain : Behaviour
	{
		public float treeDistance = 5000f;

		public static Terrain activeTerrain {
			get {
				foreach (GameObject go in Engine.objects)
					if (go.GetComponent<Terrain> () != null && go.activeInHierarchy)
						return go.GetComponent<Terrain> ();
				return null;
			}
		}
	}
}
