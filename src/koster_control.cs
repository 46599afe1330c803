/*
 * Switches a light on at night and off during the day or in rain, checking every 500 frames.
 */
using UnityEngine;

public class koster_control : MonoBehaviour {
	public GameObject light;
	void Start () {
		
		light.SetActive(false);
	}

	void LateUpdate () {
		if (Time.frameCount % 500 == 0)
		{
			if (Game.WEATHER == "RAIN"&light.activeInHierarchy)
			{
				light.SetActive(false);
			}
			// Day here is Game.TIME strictly between 7 and 18.
			if (Game.TIME > 7&Game.TIME < 18)
			{
				if (light.activeInHierarchy == true)
				{
					light.SetActive(false);
				}
			}
			else if(light.activeInHierarchy == false&Game.WEATHER != "RAIN")
			{
				light.SetActive(true);
			}
		}
	}
}
