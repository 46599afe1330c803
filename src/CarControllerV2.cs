using UnityEngine;

/// <summary>
/// Drives the player's car through its Rigidbody from the Vertical and Horizontal axes. The statics
/// are shared by all eleven cars; only the selected car is active.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

	public static float Speed;
	public static bool reversing;
	public static int CAN_CONTROLS;
	public static int JUMPING;
	public static int DRIFTING;
	public static float CAR_SPEED;
	public static float CAR_ENGINE;
	public static float CAR_BENZIN;
	private float heading;
	private float distance;

	void FixedUpdate ()
	{
		float throttle = 0f;
		float steer = 0f;
		if (CAN_CONTROLS != 1 & Game.PLAYER_BENZIN >= 1)
		{
			throttle = Input.GetAxis ("Vertical");
			steer = Input.GetAxis ("Horizontal");
		}

		Vector3 forward = new Vector3 (Mathf.Sin (heading * Mathf.Deg2Rad), 0f, Mathf.Cos (heading * Mathf.Deg2Rad));
		Vector3 velocity = rigidbody.velocity;
		float speed = velocity.x * forward.x + velocity.z * forward.z;
		// Every 20 HP gives 1 m/s of speed each second.
		float power = CAR_ENGINE / 20f;
		float top = CAR_SPEED / 3.6f;

		if (throttle > 0f)
		{
			speed = Mathf.Clamp (speed + throttle * power * Time.deltaTime, -top, top);
		}
		else if (throttle < 0f & speed > 0f)
		{
			speed = Mathf.MoveTowards (speed, 0f, -throttle * power * 2f * Time.deltaTime);
		}
		else if (throttle < 0f)
		{
			// Backwards at up to a third of the top speed.
			speed = Mathf.Clamp (speed + throttle * power * Time.deltaTime, -top / 3f, top);
		}
		else
		{
			speed = Mathf.MoveTowards (speed, 0f, 3f * Time.deltaTime);
		}

		if (Mathf.Abs (speed) > 0.1f)
		{
			heading += steer * 60f * Time.deltaTime * (speed > 0f ? 1f : -1f);
		}
		forward = new Vector3 (Mathf.Sin (heading * Mathf.Deg2Rad), 0f, Mathf.Cos (heading * Mathf.Deg2Rad));
		rigidbody.velocity = forward * speed;

		// One unit of fuel lasts 10 m for each tank step, so the tank of 4 steps goes 40 m on it.
		distance += Mathf.Abs (speed) * Time.deltaTime;
		if (distance > CAR_BENZIN * 10f & Game.PLAYER_BENZIN > 0)
		{
			Game.PLAYER_BENZIN--;
			distance = 0f;
		}

		Speed = rigidbody.velocity.magnitude * 3.6f;
		reversing = speed < 0f;
		// Drifting is steering at full lock above 30 km/h.
		if (Mathf.Abs (steer) >= 1f & Speed > 30f)
		{
			DRIFTING = 1;
		}
		else
		{
			DRIFTING = 0;
		}
	}
}
