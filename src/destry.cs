/*
 * Counts timer down by frame time and destroys the object once it reaches 0 or below. A timer left
 * at 0 destroys the object on the first Update.
 */
using UnityEngine;

public class destry : MonoBehaviour {
	public float timer;
	void Update () {
		if (timer > 0) {
			timer -= Time.deltaTime;
		} else {
			Destroy (gameObject);
		}
	}

}
