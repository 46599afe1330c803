/*
 * Lets the player switch between a main camera and one in-car camera, picked by Game.CAR_SELECT,
 * by clicking a single button object. It also forces the main view back whenever
 * Game.IN_GAS_STATION is 1. Update applies that reset first. Then, on a left-button release, it
 * casts a ray from the assigned camera through the cursor. If the ray hits but1, Update flips the
 * static CAMERA_Control flag and swaps which of the two cameras is enabled. CAMERA_Control is
 * public and static, so other scripts such as DIRTS1 and FULLMA read it to know whether the in-car
 * view is active.
 */
using UnityEngine;

public class ChangeCamera1 : MonoBehaviour {

/// <summary>
/// The clickable object whose collider must be hit by the ray before any camera switch happens.
/// </summary>
public GameObject but1;

/// <summary>
/// Camera1 to Camera11 pair with Game.CAR_SELECT values 1 to 11. Each must be assigned and carry a
/// Camera component, because the gas-station reset calls GetComponent&lt;Camera&gt;() on all eleven
/// every frame without a check.
/// </summary>
public GameObject Camera1;
public GameObject Camera2;
public GameObject Camera3;
public GameObject Camera4;
public GameObject Camera5;
public GameObject Camera6;
public GameObject Camera7;
public GameObject Camera8;
public GameObject Camera9;
public GameObject Camera10;
public GameObject Camera11;

/// <summary>
/// Camera used to turn the mouse position into a ray; it is assigned independently of CAMERA_MAIN
/// and the in-car cameras.
/// </summary>
public Camera camera;

public AudioClip Click;

/// <summary>
/// Filled by Physics.Raycast in Update and read only after a successful hit.
/// </summary>
private RaycastHit hit;



/// <summary>
/// Default view, enabled whenever CAMERA_Control ends up false after a click or a gas-station
/// reset.
/// </summary>
public GameObject CAMERA_MAIN;




/// <summary>
/// True while the in-car camera is shown. Being static, it is shared by every instance and read by
/// other scripts without a reference to this one.
/// </summary>
public static bool CAMERA_Control = false;


/// <summary>
/// Runs every frame, with the gas-station reset before the click handling. A click in the same
/// frame can still switch to the in-car view, but the next frame's reset undoes it for as long as
/// IN_GAS_STATION stays 1.
/// </summary>
void Update () 

{

 if (Game.IN_GAS_STATION == 1)






{

// Resetting the flag keeps it in step with the cameras, so the first click after the reset flips
// to the in-car view instead of staying on the main one.
CAMERA_Control = false;
CAMERA_MAIN.GetComponent<Camera>().enabled = true;
// Every in-car camera is switched off here, so only CAMERA_MAIN draws.
Camera1.GetComponent<Camera>().enabled = false;
Camera2.GetComponent<Camera>().enabled = false;
Camera3.GetComponent<Camera>().enabled = false;
Camera4.GetComponent<Camera>().enabled = false;
Camera5.GetComponent<Camera>().enabled = false;
Camera6.GetComponent<Camera>().enabled = false;
Camera7.GetComponent<Camera>().enabled = false;
Camera8.GetComponent<Camera>().enabled = false;
Camera9.GetComponent<Camera>().enabled = false;
Camera10.GetComponent<Camera>().enabled = false;
Camera11.GetComponent<Camera>().enabled = false;


}

	
	
	
	
	
	
	
	// GetMouseButtonUp(0) is true only in the frame the left button is released, so one click
	// toggles once rather than every frame the button is held.
	if (Input.GetMouseButtonUp (0))
	
	{
				Ray ray = camera.ScreenPointToRay (Input.mousePosition);
			// If the ray hits nothing, hit is not read and no camera changes.
			if(Physics.Raycast(ray, out hit))	
			{

 // The else-if chain selects by Game.CAR_SELECT, and every branch tests the same but1 hit. For a
 // value outside 1 to 11, no branch runs and the click is ignored.
 if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 1)
{

  // The flag is toggled first, and the two checks below read the new value, so exactly one of them
  // runs. Example: the flag is false and a click arrives with CAR_SELECT 1; it becomes true,
  // CAMERA_MAIN is disabled and Camera1 is enabled.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control== false)
{

   // The click sound plays at the selected in-car camera's position in both branches. Only
   // CAMERA_MAIN and that camera are touched; the other in-car cameras keep their enabled state.
   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera1.transform.position.x, Camera1.transform.position.y,Camera1.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera1.GetComponent<Camera>().enabled = false; 
}
if (CAMERA_Control== true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera1.transform.position.x, Camera1.transform.position.y,Camera1.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera1.GetComponent<Camera>().enabled = true;
						

}

}


else




if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 2)
{

  // Same toggle as for car 1, with Camera2 as the in-car view.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera2.transform.position.x, Camera2.transform.position.y,Camera2.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera2.GetComponent<Camera>().enabled = false; }
						
if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera2.transform.position.x, Camera2.transform.position.y,Camera2.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera2.GetComponent<Camera>().enabled = true;
}

}







else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 3)
{

  // Car 3 branch, identical in structure; the same pattern repeats for each value up to 11.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera3.transform.position.x, Camera3.transform.position.y,Camera3.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera3.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera3.transform.position.x, Camera3.transform.position.y,Camera3.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera3.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 4)
{

  // For CAR_SELECT 4, Camera4 replaces the main view while the flag is true.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera4.transform.position.x, Camera4.transform.position.y,Camera4.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera4.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera4.transform.position.x, Camera4.transform.position.y,Camera4.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera4.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 5)
{

  // For CAR_SELECT 5, the sound position and the swapped camera both come from Camera5.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

  AudioSource.PlayClipAtPoint (Click, new Vector3(Camera5.transform.position.x, Camera5.transform.position.y,Camera5.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera5.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera5.transform.position.x, Camera5.transform.position.y,Camera5.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera5.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 6)
{

  // For CAR_SELECT 6, the toggle flips the shared flag exactly as in the other branches.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera6.transform.position.x, Camera6.transform.position.y,Camera6.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera6.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera6.transform.position.x, Camera6.transform.position.y,Camera6.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera6.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 7)
{

  // For CAR_SELECT 7, Camera7 is enabled only while CAMERA_Control is true.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera7.transform.position.x, Camera7.transform.position.y,Camera7.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera7.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera7.transform.position.x, Camera7.transform.position.y,Camera7.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera7.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 8)
{

  // For CAR_SELECT 8, the swap uses Camera8.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera8.transform.position.x, Camera8.transform.position.y,Camera8.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera8.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera8.transform.position.x, Camera8.transform.position.y,Camera8.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera8.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 9)
{

  // For CAR_SELECT 9, the swap uses Camera9.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera9.transform.position.x, Camera9.transform.position.y,Camera9.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera9.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera9.transform.position.x, Camera9.transform.position.y,Camera9.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera9.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 10)
{

  // For CAR_SELECT 10, the swap uses Camera10.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera10.transform.position.x, Camera10.transform.position.y,Camera10.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera10.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

AudioSource.PlayClipAtPoint (Click, new Vector3(Camera10.transform.position.x, Camera10.transform.position.y,Camera10.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera10.GetComponent<Camera>().enabled = true;
						
}						
}
						
						

else



if (hit.collider.gameObject == but1&  Game.CAR_SELECT == 11)
{

  // Last branch, for CAR_SELECT 11; any larger value falls through every branch.
  CAMERA_Control = !CAMERA_Control ;

if (CAMERA_Control == false)
{

   AudioSource.PlayClipAtPoint (Click, new Vector3(Camera11.transform.position.x, Camera11.transform.position.y,Camera11.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = true;
						Camera11.GetComponent<Camera>().enabled = false; }
						
						
						
			if (CAMERA_Control == true)
{

// Turning the in-car view on disables CAMERA_MAIN in the same step, so only one of the pair draws.
AudioSource.PlayClipAtPoint (Click, new Vector3(Camera11.transform.position.x, Camera11.transform.position.y,Camera11.transform.position.z));
						CAMERA_MAIN.GetComponent<Camera>().enabled = false;
						Camera11.GetComponent<Camera>().enabled = true;
						
}						
}
						
						
}
					   
	}
    }
}
