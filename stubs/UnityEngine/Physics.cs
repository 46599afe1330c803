// Stands in for Unity's engine: Physics, plainly. Each step a Rigidbody moves its object by its
// velocity (no gravity, no rotation). Box colliders that overlap, one of them with a Rigidbody, send
// OnTriggerEnter / Stay / Exit, or OnCollisionEnter where neither is a trigger; a Rigidbody that runs
// into a slower one hands it its velocity. Raycast hits the collider under the host's pointer.
// Layers, masks, joints, friction and the other queries are left out.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			GameObject go = Input.pointer;
			if (go == null || !go.activeInHierarchy || go.GetComponent<Collider> () == null)
				return false;
			hitInfo.collider = go.GetComponent<Collider> ();
			return true;
		}

		internal static void Clear ()
		{
			touching.Clear ();
		}

		internal static void Step ()
		{
			foreach (GameObject go in Engine.objects.ToArray ()) {
				Rigidbody body = go.rigidbody;
				if (body != null && !body.sleeping && go.activeInHierarchy)
					go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
			}
			Collider[] colliders = Engine.objects.Where (go => go.activeInHierarchy)
				.Select (go => go.GetComponent<Collider> ()).Where (c => c != null).ToArray ();
			var now = new HashSet<(Collider, Collider)> ();
			bool[] moving = colliders.Select (c => c.rigidbody != null).ToArray ();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = 0; moving[i] && j < colliders.Length; j++)
					if (j != i && (!moving[j] || j > i) && Overlap (colliders[i], colliders[j]))
						now.Add (i < j ? (colliders[i], colliders[j]) : (colliders[j], colliders[i]));
			foreach (var pair in now) {
				bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
				if (touching.Contains (pair)) {
					if (trigger)
						Both (pair, "OnTriggerStay");
				} else if (trigger) {
					Both (pair, "OnTriggerEnter");
				} else {
					Push (pair.Item1.rigidbody, pair.Item2.rigidbody);
					Push (pair.Item2.rigidbody, pair.Item1.rigidbody);
					Engine.Send (pair.Item1.gameObject, "OnCollisionEnter", new Collision { gameObject = pair.Item2.gameObject });
					Engine.Send (pair.Item2.gameObject, "OnCollisionEnter", new Collision { gameObject = pair.Item1.gameObject });
				}
			}
			foreach (var pair in touching)
				if (!now.Contains (pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger))
					Both (pair, "OnTriggerExit");
			touching = now;
		}

		static void Both ((Collider, Collider) pair, string message)
		{
			Engine.Send (pair.Item1.gameObject, message, pair.Item2);
			Engine.Send (pair.Item2.gameObject, message, pair.Item1);
		}

		static void Push (Rigidbody from, Rigidbody to)
		{
			if (from != null && to != null && to.velocity.magnitude < from.velocity.magnitude)
				to.velocity = from.velocity;
		}

		static bool Overlap (Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position;
			return System.Math.Abs (d.x) * 2 < a.size.x + b.size.x
				&& System.Math.Abs (d.y) * 2 < a.size.y + b.size.y
				&& System.Math.Abs (d.z) * 2 < a.size.z + b.size.z;
		}
	}
}
