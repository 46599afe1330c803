/*
 * Sets the static GROUND2 to false and GRAZZ_TIME to 5 while a Player-tagged collider stays inside
 * the trigger. Only Start sets GROUND2 back to true, and the exit handler does nothing.
 */
using UnityEngine;

public class grazz_control : MonoBehaviour {
	public static bool GROUND2;
	public static float GRAZZ_TIME;
	void Start()
	{
		GROUND2 = true;
	}
	
	void OnTriggerStay(Collider car)
	{
		if (car.gameObject.tag == "Player")
		{
			GROUND2 = false;
			GRAZZ_TIME = 5;
		}
	}
	
	void OnTriggerExit(Collider car)
	{
		if (car.gameObject.tag == "Player")
		{
		}
	}
}
