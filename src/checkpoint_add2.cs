/*
 * Acts as a one-shot checkpoint. The first Player contact plays SND at the main camera unless
 * ChangeCamera1.CAMERA_Control is true, adds one to PEREVOZKA_MODE1.CHECKPOINTS_CURRENT, and
 * deactivates the object.
 */
using UnityEngine;

public class checkpoint_add2 : MonoBehaviour
{
	
	int counted;
	public AudioClip SND;
	
	 void Start()
	{
		counted = 0;
	}
	
	 void OnTriggerEnter(Collider car)
	{
		if (car.gameObject.tag == "Player" & counted == 0)
		{
			if (ChangeCamera1.CAMERA_Control == false)
			{
				AudioSource.PlayClipAtPoint(SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
			}
			PEREVOZKA_MODE1.CHECKPOINTS_CURRENT++;
			// The counted flag blocks a second count even if the trigger fires again before the
			// object's deactivation takes effect.
			counted = 1;
			this.gameObject.SetActive(false);
		}
	}
}
