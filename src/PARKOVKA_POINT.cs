/*
 * Marks a parking-task start point. It turns grey when the player's level is too low and removes
 * itself if PlayerPrefs shows the task done. When the player's car nearly stops inside it with no
 * task mode active, it copies its settings into PARKOVKA_MODE and sets Game.PARKOVKA_MODE to 5 to
 * open the offer window.
 */
using UnityEngine;

public class PARKOVKA_POINT : MonoBehaviour {

	public string RACE_NAME;
	public GameObject ICON;
	public GameObject RACE;
	public GameObject THIS;
	public int PRIZE1ST;
	public int ROT_Y;
	public int NEED_LEVEL;
	public string NEED_CAR;
	private int in_station;
	private int READ_COUNTSS;

	/// <summary>
	/// This only turns the colours back to white; the grey from Start is not reapplied here.
	/// </summary>
	void OnBecameVisible () 
	{

		if (Game.PLAYER_LEVEL >= NEED_LEVEL)
		{
			ICON.renderer.material.color = Color.white;
			gameObject.renderer.material.color = Color.white;
		}
		
		
	}

	void Start ()
	{
		in_station = 0;

		if (Game.PLAYER_LEVEL < NEED_LEVEL)
		{
			ICON.renderer.material.color = Color.gray;
			gameObject.renderer.material.color = Color.gray;
		}
		else
		{
			ICON.renderer.material.color = Color.white;
			gameObject.renderer.material.color = Color.white;
		}

		READ_COUNTSS = PlayerPrefs.GetInt(RACE_NAME);
		
		if (READ_COUNTSS == 1)
		{
			Destroy (RACE);
			Destroy (THIS);
		}


	}

	void OnTriggerStay(Collider car2)
	{
		// in_station stops the stay event from reopening the offer every frame; OnTriggerExit
		// clears it only once Game.IN_GAS_STATION is back to 0.
		if (car2.gameObject.tag == "Player" & CarControllerV2.Speed < 3 & Game.IN_GAS_STATION == 0 & in_station == 0 & Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES ==0 & Game.PEREVOZKA_MODE ==0 & Game.PARKOVKA_MODE ==0) {

			Game.PARKOVKA_MODE = 5;
			Game.IN_GAS_STATION = 1;
			CarControllerV2.CAN_CONTROLS = 1;
			in_station = 1;
			PARKOVKA_MODE.PRIZE1ST = PRIZE1ST;
			PARKOVKA_MODE.NEED_CAR = NEED_CAR;
			PARKOVKA_MODE.NEED_LEVEL = NEED_LEVEL;
			PARKOVKA_MODE.RACE= RACE;
			PARKOVKA_MODE.ICON = ICON;
			PARKOVKA_MODE.SELF_ICON = THIS;
			PARKOVKA_MODE.RACE_COUNT = RACE_NAME;
			PARKOVKA_MODE.ROT_Y = ROT_Y;


		}

	}

	void OnTriggerExit (Collider car2)
	{
		if (car2.gameObject.tag == "Player" && Game.IN_GAS_STATION == 0)
		{
			in_station = 0;
		}
		
	}


}
