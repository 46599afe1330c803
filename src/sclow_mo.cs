/*
 * While a Player-tagged collider moving faster than Speed 10 stays in the trigger, this enables
 * motion blur, slows time to 0.3 and sets JUMPING to 1.
 */
using UnityEngine;

public class sclow_mo : MonoBehaviour {
	int rand;
	int onair;
	public MotionBlur PCScript2;
	
	void OnTriggerStay(Collider car)
	{
		if (car.gameObject.tag == "Player"&CarControllerV2.Speed > 10)
		{
			PCScript2.enabled = true;
			Time.timeScale = 0.3f;
			CarControllerV2.JUMPING = 1;
		}
	}
	
	/// <summary>
	/// This has no tag check, so any collider leaving the trigger restores normal time, clears
	/// JUMPING and disables the blur.
	/// </summary>
	void OnTriggerExit()
	{
		CarControllerV2.JUMPING = 0;
		PCScript2.enabled = false;
		Time.timeScale = 1;
	}
}
