using UnityEngine;

public class checkpoint1_add : MonoBehaviour
{
	
	int counted;
	public AudioClip SND;
	
	 void Start()
	{
		counted = 0;
	}
	
	 /// <summary>
	 /// Counts once per checkpoint. counted and deactivation stop a second trigger from adding again.
	 /// </summary>
	 void OnTriggerEnter(Collider car)
	{
		if (car.gameObject.tag == "Player" & counted == 0)
		{
			if (ChangeCamera1.CAMERA_Control == false)
			{
				// Played at the camera so distance attenuation does not quiet it.
				AudioSource.PlayClipAtPoint(SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
			}
			// Adds 20 seconds but caps sec at 59.
			CHECKPOINTS_MODE.sec = CHECKPOINTS_MODE.sec + (20);
			if (CHECKPOINTS_MODE.sec > 59)
			{
				CHECKPOINTS_MODE.sec = 59;
			}
			CHECKPOINTS_MODE.CHECKPOINTS_CURRENT++;
			counted = 1;
			this.gameObject.SetActive(false);
		}
	}
}
