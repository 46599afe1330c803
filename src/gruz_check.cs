/*
 * Returns a cargo body to its starting pose while PEREVOZKA_MODE1.PEREVOZKA_FALIED is 1. It sets
 * that flag when the body hits Terrain in PEREVOZKA_MODE 1.
 */
using UnityEngine;

public class gruz_check : MonoBehaviour {
	private Vector3 startPos;
	private Quaternion startRot;

	void Awake() {
		// Awake stores the pose the object has when it first loads, and that pose becomes the
		// reset target.
		startPos = transform.position;
		startRot = transform.rotation;
	}
	
	void LateUpdate() {
		// While the flag stays 1, velocity is zeroed and the pose restored on every frame, so the
		// body cannot move until other code clears the flag.
		if (PEREVOZKA_MODE1.PEREVOZKA_FALIED == 1) {
			rigidbody.velocity = Vector3.zero;
			transform.position = startPos; 
			transform.rotation = startRot; 
		}
	}
	
	void OnCollisionEnter (Collision car)
	{
		if (car.gameObject.tag == "Terrain"&Game.PEREVOZKA_MODE == 1&PEREVOZKA_MODE1.PEREVOZKA_FALIED == 0)
		{
			// The flag is set only from 0 to 1, so only the first terrain contact counts.
			PEREVOZKA_MODE1.PEREVOZKA_FALIED = 1;
		}
	}
}
