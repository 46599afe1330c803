using UnityEngine;

public class checkpoint_add : MonoBehaviour
{
	
	int thh;
	public AudioClip SND;
	
	 void Start()
	{
		thh = 0;
	}
	
	 /// <summary>
	 /// One-shot checkpoint. thh plus deactivation keep the counter from rising twice.
	 /// </summary>
	 void OnTriggerEnter(Collider car)
	{
		if (car.gameObject.tag == "Player" & thh == 0)
		{
			if (ChangeCamera1.CAMERA_Control == false)
			{
				// Sound only plays while CAMERA_Control is false.
				AudioSource.PlayClipAtPoint(SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
			}
			ORIENTATION_MODE.CHECKPOINTS_CURRENT++;
			thh = 1;
			this.gameObject.SetActive(false);
		}
	}
}
