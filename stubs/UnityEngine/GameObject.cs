// Stands in for Unity's engine: GameObject. Leaves out Find, layers, SendMessage and the other
// component shortcuts; AddComponent by name finds the class among the loaded assemblies.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Sends only Awake, never OnEnable or OnDisable as Unity does.
		/// </summary>
		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Activated (this);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Attach (new T ());
		}

		public Component AddComponent (string className)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				foreach (Type type in assembly.GetTypes ())
					if (type.Name == className && typeof(Component).IsAssignableFrom (type))
						return Attach ((Component)Activator.CreateInstance (type));
			throw new ArgumentException ("No component class named " + className);
		}

		Component Attach (Component c)
		{
			c.name = name;
			c.gameObject = this;
			components.Add (c);
			if (activeInHierarchy)
				Engine.Activated (this);
			return c;
		}
	}
}
