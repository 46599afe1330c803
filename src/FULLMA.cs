/*
 * Clicking this object opens a full-screen map, pauses the game with Time.timeScale 0 and hides
 * the GUI and pedals; clicking MAP2 reverses all of this. Clicks are handled only while
 * ChangeCamera1.CAMERA_Control is false, and the static fullmap flag records whether the map is
 * open.
 */
using UnityEngine;

public class FULLMA : MonoBehaviour {

public AudioClip DANGER_SND;

public GameObject MAP;
public GameObject MAP2;

public GameObject GUI;
public GameObject PEDALI;

private RaycastHit hit;

public static bool fullmap;

void Start()
{
fullmap = false;

}

void LateUpdate () 
{


{


if(Input.GetMouseButtonUp(0)
& ChangeCamera1.CAMERA_Control == false)
{

Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
if(Physics.Raycast(ray,out hit))

if (hit.collider.gameObject == gameObject) 
{
AudioSource.PlayClipAtPoint (DANGER_SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,Camera.main.transform.position.z));

fullmap = true;
 MAP.SetActive (true);
	// LateUpdate and mouse input still run at timeScale 0, so the MAP2 click can unpause the game.
	Time.timeScale = 0;
	
	GUI.SetActive (false);
	PEDALI.SetActive (false);



}

else

if(Physics.Raycast(ray, out hit))
 
if (hit.collider.gameObject == MAP2
& ChangeCamera1.CAMERA_Control == false) 
{
fullmap = false;
 MAP.SetActive (false);
      Time.timeScale = 1;
   
	GUI.SetActive (true);
	PEDALI.SetActive (true);

AudioSource.PlayClipAtPoint (DANGER_SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,Camera.main.transform.position.z));
   
   
}  
  
 
}

}

}
}
