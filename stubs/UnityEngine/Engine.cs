// Stands in for Unity's engine: the player loop that Unity runs and no script sees. It holds the
// loaded scene, sends the messages by name (Awake, Start, FixedUpdate, the physics step, Update,
// LateUpdate, OnGUI), reports a script's exception and goes on, makes Destroy and LoadLevel take
// effect at the end of the frame, and tells the host which clip played. Rendering, audio, layers
// and script execution order are left out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Engine
	{
		internal static Action<int> BuildLevel;
		internal static Action<AudioClip> ClipPlayed;
		internal static Action<Exception> ScriptFailed;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Object> doomed = new List<Object> ();
		static readonly Dictionary<(Type, string), (MethodInfo, int)> methods = new Dictionary<(Type, string), (MethodInfo, int)> ();
		static readonly HashSet<Renderer> seen = new HashSet<Renderer> ();
		static int pendingLevel = -1;
		static bool loading;

		internal static void Reset ()
		{
			Time.timeScale = 1f;
			Time.frameCount = 0;
			RenderSettings.fogDensity = 0f;
			Input.Release ();
			pendingLevel = -1;
		}

		internal static void Add (GameObject go)
		{
			objects.Add (go);
		}

		internal static void LoadLevel (int level)
		{
			foreach (GameObject go in objects)
				go.destroyed = true;
			objects.Clear ();
			doomed.Clear ();
			seen.Clear ();
			Physics.Clear ();
			pendingLevel = -1;
			Application.loadedLevel = level;
			loading = true;
			BuildLevel (level);
			loading = false;
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy && go.transform.parent == null)
					Activated (go);
		}

		internal static void RequestLevel (int level)
		{
			pendingLevel = level;
		}

		/// <summary>Awake for the scripts of an object that has just become active, and of its children.</summary>
		internal static void Activated (GameObject go)
		{
			if (loading || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour script && !script.awoken) {
					script.awoken = true;
					Call (script, "Awake");
				}
			foreach (Transform child in go.transform.children.ToArray ())
				Activated (child.gameObject);
		}

		internal static void Destroy (Object obj)
		{
			doomed.Add (obj);
		}

		internal static void Frame ()
		{
			Time.frameCount++;
			MonoBehaviour[] scripts = Scripts ();
			foreach (MonoBehaviour script in scripts)
				if (!script.started && Live (script)) {
					script.started = true;
					Call (script, "Start");
				}
			if (Time.timeScale > 0f) {
				Broadcast (scripts, "FixedUpdate");
				Physics.Step ();
			}
			Broadcast (scripts, "Update");
			Broadcast (scripts, "LateUpdate");
			Broadcast (scripts, "OnGUI");
			foreach (GameObject go in objects.ToArray ()) {
				Renderer r = go.renderer;
				if (r == null)
					continue;
				if (!go.activeInHierarchy)
					seen.Remove (r);
				else if (seen.Add (r))
					Send (go, "OnBecameVisible", null);
			}
			foreach (Object obj in doomed.ToArray ())
				Remove (obj);
			doomed.Clear ();
			if (pendingLevel >= 0)
				LoadLevel (pendingLevel);
		}

		static void Remove (Object obj)
		{
			if (obj is Component c) {
				c.gameObject.components.Remove (c);
				return;
			}
			GameObject go = (GameObject)obj;
			if (go == null || go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray ())
				Remove (child.gameObject);
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove (go);
		}

		static MonoBehaviour[] Scripts ()
		{
			return objects.SelectMany (go => go.components).OfType<MonoBehaviour> ().ToArray ();
		}

		static bool Live (MonoBehaviour script)
		{
			return script.enabled && script.gameObject.activeInHierarchy && script.gameObject.components.Contains (script);
		}

		static void Broadcast (MonoBehaviour[] scripts, string message)
		{
			foreach (MonoBehaviour script in scripts)
				if (script.started && Live (script))
					Call (script, message);
		}

		/// <summary>Sends a message to the enabled scripts of an active object, with its argument where the method takes one.</summary>
		internal static void Send (GameObject go, string message, object argument)
		{
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour script && Live (script))
					Call (script, message, argument);
		}

		static void Call (MonoBehaviour script, string message, object argument = null)
		{
			Type type = script.GetType ();
			if (!methods.TryGetValue ((type, message), out var found)) {
				MethodInfo method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				found = (method, method == null ? 0 : method.GetParameters ().Length);
				methods[(type, message)] = found;
			}
			if (found.Item1 == null)
				return;
			try {
				found.Item1.Invoke (script, found.Item2 == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				// As in Unity, a script's exception is reported and the frame goes on.
				ScriptFailed (e.InnerException);
			}
		}
	}
}
