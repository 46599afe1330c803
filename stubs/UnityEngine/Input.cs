// Stands in for Unity's engine: Input, fed by the host: the left button's release over its pointer,
// the held keys and the axes. Touches, the other buttons and smoothing of the axes are left out.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool released;
		internal static GameObject pointer;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static Vector3 mousePosition { get { return new Vector3 (); } }

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && released;
		}

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}

		public static float GetAxis (string axisName)
		{
			return axes.TryGetValue (axisName, out float value) ? value : 0f;
		}

		internal static void Release ()
		{
			released = false;
			pointer = null;
			held.Clear ();
			axes.Clear ();
		}
	}
}
