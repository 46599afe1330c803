// Stands in for Unity's engine: UnityEngine.Object. Leaves out DestroyImmediate, DontDestroyOnLoad,
// the timed Destroy and Unity's "destroyed equals null" comparison; Instantiate copies only a
// GameObject's name and tag.
namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			Engine.Destroy (obj);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}
}
