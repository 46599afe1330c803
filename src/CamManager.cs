/*
 * Shows one of eleven car objects, chosen by Game.CAR_SELECT, and points the SmoothFollow
 * component on this same GameObject at that car. Start does this once without moving the car.
 * Nothing in this class sets the static CHANGE_CAR to a nonzero value, so each later switch starts
 * when other code writes a request code to it. LateUpdate polls that code every frame, runs the
 * matching routine and sets it back to 0. The three routines share the same pattern of showing one
 * car and hiding ten, and differ in whether they move, turn and stop the car using Game.CAR_X/Y/Z
 * and Game.CAR_ROT, and in whether they reset CarControllerV2.CAN_CONTROLS.
 */
using UnityEngine;

/// <summary>
/// Each index N pairs a Transform carN, which the camera is told to follow, with a GameObject
/// carN_obj, which is shown, hidden and moved. The code never checks that the two belong to the
/// same car, so the inspector wiring alone keeps them matched.
/// </summary>
public class CamManager : MonoBehaviour {
	/// <summary>
	/// Filled once in Start from this GameObject. Every switch routine writes its target, so Start
	/// must have run first. Unity runs Start before the first LateUpdate of an enabled component,
	/// so a request waiting in CHANGE_CAR is safe.
	/// </summary>
	private SmoothFollow cameraScript;
	private MouseOrbit orbitScript;
	public int cameraChangeCount = 0;
	/// <summary>
	/// Set to the same Transform as cameraScript.target in every branch, so it always names the car
	/// the camera was last told to follow.
	/// </summary>
	public Transform target;
	/// <summary>
	/// All eleven _obj fields must be assigned. Every branch calls SetActive on all of them, so one
	/// empty slot makes any switch throw partway, leaving some cars hidden and the camera not yet
	/// retargeted.
	/// </summary>
	public Transform car1;
	public GameObject car1_obj;
	public Transform car2;
	public GameObject car2_obj;
	public Transform car3;
	public GameObject car3_obj;
	public Transform car4;
	public GameObject car4_obj;
	public Transform car5;
	public GameObject car5_obj;
	public Transform car6;
	public GameObject car6_obj;
	public Transform car7;
	public GameObject car7_obj;
	public Transform car8;
	public GameObject car8_obj;
	public Transform car9;
	public GameObject car9_obj;
	public Transform car10;
	public GameObject car10_obj;
	public Transform car11;
	public GameObject car11_obj;
	/// <summary>
	/// The request codes are 1 (respawn at the saved world spot), 2 (reset at the saved local spot
	/// and free the controls) and 3 (swap only and free the controls). Any other value is ignored.
	/// </summary>
	public static int CHANGE_CAR = 0;
	public static float X_CAR = 0;
	public static float Y_CAR = 0;
	public static float Z_CAR = 0;
	public float dist = 10.0f;

	/// <summary>
	/// Swap-only mode (CHANGE_CAR == 3). It shows the selected car and points the camera at it, but
	/// leaves that car's position, rotation and velocity as they were. Driving controls are freed
	/// by setting CAN_CONTROLS to 0.
	/// </summary>
	void CHANGE_CARS3()
	{
		
		// Controls are freed before the swap, whatever locked them with CAN_CONTROLS = 1 before.
		CarControllerV2.CAN_CONTROLS = 0;
		// The eleven checks are separate ifs, not else-ifs. CAR_SELECT is not changed inside them,
		// so at most one branch runs. For a value outside 1..11, such as 0 or 12, no branch runs:
		// the controls are still freed, but no car is shown or hidden and the camera keeps its old
		// target.
		if(Game.CAR_SELECT == 1)
		{
			// The selected car is activated and the other ten are deactivated, which leaves
			// exactly one car object active. The order of the calls differs between branches, but
			// each branch ends in the same state.
			car1_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			// Both the camera script and the public mirror field are set, so the two stay equal
			// after the swap.
			cameraScript.target = car1;
			target = car1;

		}
		if(Game.CAR_SELECT == 2)
		{
			car2_obj.SetActive(true);
			car1_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			target = car2;
			cameraScript.target = car2;

		}
		if(Game.CAR_SELECT == 3)
		{
			// From this branch on, the camera is retargeted before the objects are toggled. Both
			// happen in the same call, so by the end of the frame the camera points at a car that
			// is already active.
			target = car3;
			cameraScript.target = car3;

			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(true);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 4)
		{
			target = car4;
			cameraScript.target = car4;

			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(true);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 5)
		{
			target = car5;
			cameraScript.target = car5;

			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(true);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 6)
		{
			target = car6;
			cameraScript.target = car6;

			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(true);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 7)
		{
			target = car7;
			cameraScript.target = car7;
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(true);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 8)
		{
			// Branches 8 to 11 set the camera target before the mirror field. The order has no
			// effect because neither assignment reads the other.
			cameraScript.target = car8;

			target = car8;
			car1_obj.SetActive(false);

			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(true);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 9)
		{
			cameraScript.target = car9;
			target = car9;
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(true);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 10)
		{
			// In this branch car10 is switched on before car11 is switched off, unlike the
			// branches above, which switch car11 off before car10. Only the final active set
			// matters.
			cameraScript.target = car10;
			target = car10;

			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(true);
			car11_obj.SetActive(false);

		}
		if(Game.CAR_SELECT == 11)
		{
			// Last branch. Because no branch moves the car or touches its Rigidbody, the car
			// continues from its current position with its current speed.
			cameraScript.target = car11;
			target = car11;

			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(true);
		}

	}
	/// <summary>
	/// Reset-in-place mode (CHANGE_CAR == 2). It does the same swap as the swap-only mode, then
	/// puts the selected car at Game.CAR_X/Y/Z with yaw Game.CAR_ROT in degrees, stops it, and frees
	/// the controls.
	/// </summary>
	void CHANGE_CARS2()
	{
		
		// Same release of the controls as in the swap-only mode, done before the selected car is
		// moved.
		CarControllerV2.CAN_CONTROLS = 0;
		// The value outside 1..11 case works as in the swap-only mode: the controls are freed and
		// nothing else changes.
		if(Game.CAR_SELECT == 1)
		{
			car1_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			// localPosition is relative to the car's parent. For example, with the parent at (100,
			// 0, 0) and CAR_X = 5, the car ends at world x = 105. If the car has no parent, the
			// saved values act as world coordinates.
			car1_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			// Quaternion.Euler(0, CAR_ROT, 0) sets only the yaw, in degrees, and clears pitch and
			// roll. A car lying on its side comes back upright. CAR_ROT = 90 turns the car's
			// forward axis from +Z to +X.
			car1_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			// The velocity is zeroed so the car does not keep its old speed after being placed at
			// the new spot.
			car1_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			// Sleep takes the body out of the physics simulation until something wakes it, such as
			// a collision or an applied force, so the car rests where it was placed.
			car1_obj.GetComponent<Rigidbody>().Sleep();
			
			cameraScript.target = car1;
			target = car1;
			
		}
		if(Game.CAR_SELECT == 2)
		{
			car2_obj.SetActive(true);
			car1_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			car2_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			
			car2_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car2_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car2_obj.GetComponent<Rigidbody>().Sleep();
			target = car2;
			cameraScript.target = car2;

		}
		// The camera is retargeted first and the car is placed after the toggling. All of it
		// happens in this one call, before the frame renders.
		if(Game.CAR_SELECT == 3)
		{
			target = car3;
			cameraScript.target = car3;
			
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(true);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			
			// The car is placed only after SetActive(true), so the new position and rotation are
			// set on the car that is now active.
			car3_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car3_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car3_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car3_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 4)
		{
			target = car4;
			cameraScript.target = car4;
			
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(true);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			// Every branch of this routine repeats the same four steps on its own car: local
			// position, yaw, zero velocity, then Sleep.
			car4_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car4_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car4_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car4_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 5)
		{
			target = car5;
			cameraScript.target = car5;
			
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(true);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			car5_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car5_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car5_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car5_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 6)
		{
			target = car6;
			cameraScript.target = car6;
			
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(true);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			car6_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car6_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car6_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car6_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 7)
		{
			target = car7;
			cameraScript.target = car7;
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(true);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			car7_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car7_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car7_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car7_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 8)
		{
			cameraScript.target = car8;
			
			target = car8;
			car1_obj.SetActive(false);
			
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(true);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			// GetComponent<Rigidbody>() is called twice per branch. A car object without a
			// Rigidbody throws on the velocity line, after the car has already been moved.
			car8_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car8_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car8_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car8_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 9)
		{
			cameraScript.target = car9;
			target = car9;
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(true);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			car9_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car9_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car9_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car9_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 10)
		{
			cameraScript.target = car10;
			target = car10;
			
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(true);
			car11_obj.SetActive(false);
			car10_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car10_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car10_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car10_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 11)
		{
			cameraScript.target = car11;
			target = car11;
			
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(true);
			// This branch sets the rotation before the position. The two writes are independent,
			// so the result is the same as in the other branches.
			car11_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car11_obj.transform.localPosition = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car11_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car11_obj.GetComponent<Rigidbody>().Sleep();
		}
		
	}

	/// <summary>
	/// Respawn mode, run for CHANGE_CAR == 1. It does the same swap, yaw, stop and Sleep as the
	/// reset mode, with two differences. It writes Game.CAR_X/Y/Z to transform.position, which is
	/// in world space. It also leaves CarControllerV2.CAN_CONTROLS as it was. With the parent at
	/// (100, 0, 0) and CAR_X = 5, this mode puts the car at world x = 5, where the reset mode would
	/// put it at 105.
	/// </summary>
	void CHANGE_CARS()
	{
		// Here each branch switches the ten other cars off first and the selected car on last. A
		// value outside 1..11 runs no branch and changes nothing at all, because this routine has
		// no separate controls step.
		if(Game.CAR_SELECT == 1)
		{
			car11_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car1_obj.SetActive(true);
			// position is in world space, so the saved coordinates are used as they stand,
			// whatever the car's parent.
			car1_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			// The rotation is still set through localRotation, so the yaw is taken relative to the
			// parent even though the position is in world space. Without a rotated parent the two
			// match.
			car1_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			// The velocity is zeroed and the body is put to sleep, so the car does not carry its
			// pre-respawn speed into the new spot.
			car1_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car1_obj.GetComponent<Rigidbody>().Sleep();
			
			cameraScript.target = car1;
			target = car1;
			
		}
		if(Game.CAR_SELECT == 2)
		{
			car1_obj.SetActive(false);
			car11_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car2_obj.SetActive(true);
			car2_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car2_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car2_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car2_obj.GetComponent<Rigidbody>().Sleep();
			target = car2;
			cameraScript.target = car2;
			
		}
		if(Game.CAR_SELECT == 3)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car11_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car3_obj.SetActive(true);
			target = car3;
			cameraScript.target = car3;
			
			// The position is written after the camera is retargeted. Both steps happen in this
			// call, so the camera's next update sees the car at its new spot.
			car3_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car3_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car3_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car3_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 4)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car11_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car4_obj.SetActive(true);
			target = car4;
			cameraScript.target = car4;
			
			car4_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car4_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car4_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car4_obj.GetComponent<Rigidbody>().Sleep();
		}
		if(Game.CAR_SELECT == 5)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car11_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car5_obj.SetActive(true);
			target = car5;
			cameraScript.target = car5;
			
			car5_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car5_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car5_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car5_obj.GetComponent<Rigidbody>().Sleep();
		}
		if(Game.CAR_SELECT == 6)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car11_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car6_obj.SetActive(true);
			target = car6;
			cameraScript.target = car6;
			
			car6_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car6_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car6_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car6_obj.GetComponent<Rigidbody>().Sleep();
		}
		if(Game.CAR_SELECT == 7)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car11_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car7_obj.SetActive(true);
			target = car7;
			cameraScript.target = car7;
			
			car7_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car7_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car7_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car7_obj.GetComponent<Rigidbody>().Sleep();
		}
		if(Game.CAR_SELECT == 8)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car11_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car8_obj.SetActive(true);
			cameraScript.target = car8;
			target = car8;
			
			car8_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car8_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car8_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car8_obj.GetComponent<Rigidbody>().Sleep();
		}
		if(Game.CAR_SELECT == 9)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(false);
			car9_obj.SetActive(true);
			cameraScript.target = car9;
			target = car9;
			
			car9_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car9_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car9_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car9_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 10)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car11_obj.SetActive(false);
			car10_obj.SetActive(true);
			cameraScript.target = car10;
			target = car10;
			
			car10_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car10_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			car10_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car10_obj.GetComponent<Rigidbody>().Sleep();
			
		}
		if(Game.CAR_SELECT == 11)
		{
			car1_obj.SetActive(false);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(true);
			cameraScript.target = car11;
			target = car11;
			
			car11_obj.transform.localRotation = Quaternion.Euler(0,Game.CAR_ROT,0);
			// As in the reset mode, car11 gets its rotation before its position. The order does
			// not change the outcome.
			car11_obj.transform.position = new Vector3(Game.CAR_X,Game.CAR_Y,Game.CAR_Z);
			car11_obj.GetComponent<Rigidbody>().velocity = Vector3.zero;
			car11_obj.GetComponent<Rigidbody>().Sleep();
		}
		
	}
	
	/// <summary>
	/// LateUpdate runs after every Update of the frame, so a code written to CHANGE_CAR during any
	/// Update is handled in that same frame.
	/// </summary>
	void LateUpdate () {
		// The checks run in turn. Each routine is followed by a reset to 0, so the later checks
		// fail and at most one routine runs per frame. A value such as 4 is never reset, so it
		// stays in CHANGE_CAR and is checked again, and ignored, every frame.
		if(CHANGE_CAR == 1)
		{
			CHANGE_CARS();
			// The reset makes each request run once. CHANGE_CAR is a single shared int, so if it
			// is written twice before this point only the last value is seen.
			CHANGE_CAR=0;
		}
		if(CHANGE_CAR == 2)
		{
			// The reset-in-place routine is followed by the same reset to 0, so a code 2 request
			// moves and stops the car only once.
			CHANGE_CARS2();
			CHANGE_CAR=0;
		}
		if(CHANGE_CAR == 3)
		{
			
			// The swap-only routine also frees the controls. It is reset right after, so later
			// frames do not free them again unless a new request arrives.
			CHANGE_CARS3();
			CHANGE_CAR=0;
		}
	}

	/// <summary>
	/// Start runs once, before the first LateUpdate. It only shows the selected car and aims the
	/// camera. It does not move the car, stop it or touch CAN_CONTROLS.
	/// </summary>
	void Start () {
		// GetComponent looks only on this GameObject. If SmoothFollow is not attached there,
		// cameraScript stays null and the first assignment to its target throws.
		cameraScript = GetComponent<SmoothFollow>();
		orbitScript = GetComponent<MouseOrbit>();
		// As in the routines, only the branch that matches CAR_SELECT runs. With a value outside
		// 1..11, every car keeps the active state it had in the scene and the camera keeps the
		// target set in its inspector.
		if(Game.CAR_SELECT == 1)
		{
			// Branch 1 sets the camera before the objects are toggled, while the branches after it
			// toggle first. Nothing is rendered between the two, so the order makes no difference.
			cameraScript.target = car1;
			target = car1;
			
			car1_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
		}
		// From here on each branch activates its own car first and then deactivates the other ten,
		// ending in the same one-car-active state as branch 1.
		if(Game.CAR_SELECT == 2)
		{
			car2_obj.SetActive(true);
			car1_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			target = car2;
			cameraScript.target = car2;
			
		}
		if(Game.CAR_SELECT == 3)
		{
			car3_obj.SetActive(true);
			car2_obj.SetActive(false);
			car1_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			target = car3;
			cameraScript.target = car3;
			
		}
		if(Game.CAR_SELECT == 4)
		{
			car4_obj.SetActive(true);
			car1_obj.SetActive(false);
			car3_obj.SetActive(false);
			car2_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			target = car4;
			cameraScript.target = car4;
		}
		if(Game.CAR_SELECT == 5)
		{
			car5_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car1_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			target = car5;
			cameraScript.target = car5;
			
		}
		if(Game.CAR_SELECT == 6)
		{
			car6_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car1_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			target = car6;
			cameraScript.target = car6;
			
		}
		if(Game.CAR_SELECT == 7)
		{
			car7_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car1_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			target = car7;
			cameraScript.target = car7;
		}
		if(Game.CAR_SELECT == 8)
		{
			car8_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car1_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			// Branches 8 to 11 assign cameraScript.target before the mirror field, matching the
			// order used in the two switch routines for the same cars.
			cameraScript.target = car8;
			target = car8;
		}
		if(Game.CAR_SELECT == 9)
		{
			car9_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car1_obj.SetActive(false);
			car10_obj.SetActive(false);
			car11_obj.SetActive(false);
			cameraScript.target = car9;
			target = car9;
			
		}
		if(Game.CAR_SELECT == 10)
		{
			car10_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car1_obj.SetActive(false);
			car11_obj.SetActive(false);
			cameraScript.target = car10;
			target = car10;
			
		}
		// Last startup branch. car1_obj is switched off at the end, after the other nine, but the
		// final state is the same as in every other branch: one car active and the camera on it.
		if(Game.CAR_SELECT == 11)
		{
			car11_obj.SetActive(true);
			car2_obj.SetActive(false);
			car3_obj.SetActive(false);
			car4_obj.SetActive(false);
			car5_obj.SetActive(false);
			car6_obj.SetActive(false);
			car7_obj.SetActive(false);
			car8_obj.SetActive(false);
			car9_obj.SetActive(false);
			car10_obj.SetActive(false);
			car1_obj.SetActive(false);
			cameraScript.target = car11;
			target = car11;
		}
	}
}
