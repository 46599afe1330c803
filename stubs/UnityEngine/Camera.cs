// Stands in for Unity's engine: Camera. main is the first enabled camera tagged MainCamera;
// ScreenPointToRay leaves the aim to the host's pointer. Nothing is drawn.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					Camera camera = go.GetComponent<Camera> ();
					if (camera != null && camera.enabled && go.tag == "MainCamera" && go.activeInHierarchy)
						return camera;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray (transform.position);
		}
	}
}
