// Stands in for Unity's engine: Rigidbody. Velocity and mass only: AddForce changes the velocity by
// force / mass over one step, Sleep holds the body still until a force or a new velocity wakes it.
// Interpolation and collision detection are kept as values and change nothing.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		Vector3 speed;
		internal bool sleeping;
		public float mass = 1f;
		public RigidbodyInterpolation interpolation;
		public CollisionDetectionMode collisionDetectionMode;

		public Vector3 velocity {
			get { return speed; }
			set {
				speed = value;
				if (value.magnitude > 0f)
					sleeping = false;
			}
		}

		public void AddForce (Vector3 force)
		{
			velocity = speed + force * (1f / (mass * 60f));
		}

		public void Sleep ()
		{
			sleeping = true;
		}
	}
}
