using UnityEngine;

public class checkpoint_add : MonoBehaviour
{
	
	int counted;
	public AudioClip SND;
	
	 void Start()
	{
		counted = 0;
	}
	
	 /// <summary>
	 /// One-shot checkpoint. counted plus deactivation keep the counter from rising twice.
	 /// </summary>
	 void OnTriggerEnter(Collider car)
	{
		if (car.gameObject.tag == "Player" & counted == 0)
		{
			if (ChangeCamera1.CAMERA_Control == false)
			{
				// Sound only plays while CAMERA_Control is false.
				AudioSource.PlayClipAtPoint(SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
			}
			ORIENTATION_MODE.CHECKPOINTS_CURRENT++;
			counted = 1;
			this.gameObject.SetActive(false);
		}
	}
}
