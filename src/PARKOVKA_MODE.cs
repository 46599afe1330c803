/*
 * Runs the parking-task flow as a state machine driven by the shared Game.PARKOVKA_MODE value,
 * which a PARKOVKA_POINT trigger sets to 5 after copying its task settings into this class's
 * static fields. On 5 the offer window opens, the level and car requirements are checked, and the
 * mode moves to 3. While in_station is 1 the window slides in and mouse clicks are raycast against
 * its buttons. Accepting sets mode 1, which waits for FINISH_LINE or FALIED to become 1 and then
 * shows the reward or failure window. Confirming a finish sets mode 2, records the task in
 * PlayerPrefs and removes its markers.
 */
using UnityEngine;

public class PARKOVKA_MODE : MonoBehaviour {

	/// <summary>
	/// PlayerPrefs key of the current task, copied from the point's RACE_NAME; storing 1 under it
	/// on a confirmed finish makes PARKOVKA_POINT.Start destroy that point when the scene loads
	/// again.
	/// </summary>
	public static string RACE_COUNT;
	private int XP;
	/// <summary>
	/// Requirements and prize of the task on offer; PARKOVKA_POINT copies them in when the player
	/// stops inside its trigger, so they describe only the last point entered.
	/// </summary>
	public static int NEED_LEVEL;
	public static string NEED_CAR;
	public static int PRIZE1ST;
	private int NEED_CARS;
	public GameObject FINISH_PRIZE;
	public GameObject FINISH_XP;
	public GameObject PRIZE1_TEXT;
	/// <summary>
	/// Scene objects of the current point, handed over statically; SELF_ICON's position also gives
	/// the spawn point when the car must be swapped.
	/// </summary>
	public static GameObject ICON;
	public static GameObject SELF_ICON;
	public static GameObject RACE;
	public GameObject NEED_CAR_TEXT;
	public GameObject NEED_LEVEL_TEXT;
	public AudioClip OPEN_WINDOW;
	public AudioClip OK_SND;
	public AudioClip WIN_SND;
	public GameObject WINDOW;	
	public GameObject WINDOW_FINISH;
	public GameObject FINISH_OKAY;
	public GameObject FALIED_WIN; 
	public GameObject FALIED_OK;
	public GameObject GUI;
	public GameObject PEDALI;
	public GameObject MINIMAP;
	public GameObject START;
	public GameObject QUIT;
	/// <summary>
	/// Set to 1 while the offer or finish window is up; it gates the window slide and the START and
	/// QUIT clicks.
	/// </summary>
	public static int in_station;
	/// <summary>
	/// Height of the offer window, reset to 1 while no task mode is active and counted down toward
	/// 0 to slide the window in.
	/// </summary>
	private float win_y;
	/// <summary>
	/// 0 while the task runs, 1 when it is finished, which gives the reward, then 2 so the reward
	/// is not given again.
	/// </summary>
	public static int FINISH_LINE;
	private RaycastHit hit;
	private int READ_COUNT;
	private int DENIED;
	private int CHK;
	private int LOADING;
	public static int ROT_Y;
	/// <summary>
	/// 1 marks a failed attempt; it shows the failure window only in mode 1 and only while
	/// FINISH_LINE is still 0.
	/// </summary>
	public static int FALIED;
	void Start ()
	{
		FALIED = 0;
		in_station = 0;

	}
	
	// Update is called once per frame
	void LateUpdate () {

		// This block runs once per entry because it ends by moving to mode 3, so the sound plays
		// and the checks run a single time.
		if (Game.PARKOVKA_MODE == 5)
		{
			WINDOW.SetActive (true);
			GUI.SetActive (false);
			PEDALI.SetActive (false);
			in_station = 1;
			MINIMAP.SetActive (false);
			// DENIED is rebuilt for each offer: it is cleared here, then set to 1 by a failed
			// level check or car check below.
			DENIED = 0;
			NEED_LEVEL_TEXT.GetComponent<TextMesh>().text = "Need Player level: " + NEED_LEVEL + " Level";
			PRIZE1_TEXT.GetComponent<TextMesh>().text = "" + PRIZE1ST + " $";
			if (!ChangeCamera1.CAMERA_Control)
			{
				AudioSource.PlayClipAtPoint(OPEN_WINDOW,new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z));
			}

			if (NEED_LEVEL > Game.PLAYER_LEVEL)
			{
				DENIED = 1;
			}

			// Each block matches one required car label and passes only when the matching
			// Game.CARn_BUYED field holds the same string; a label that matches no block leaves
			// the car text as it was and denies nothing, so only the level decides.
			if (NEED_CAR == "UAZ 3907 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 3907";
				if (NEED_CAR == Game.CAR11_BUYED)
				{NEED_CARS = 11;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 2970 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 2970";
				if (NEED_CAR == Game.CAR10_BUYED)
				{NEED_CARS = 10;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 460B BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 460B";
				if (NEED_CAR == Game.CAR9_BUYED)
				{NEED_CARS = 9;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 3160 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 3160";
				if (NEED_CAR == Game.CAR8_BUYED)
				{NEED_CARS = 8;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 2360 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 2360";
				if (NEED_CAR == Game.CAR7_BUYED)
				{NEED_CARS = 7;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 451 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 451";
				if (NEED_CAR == Game.CAR6_BUYED)
				{NEED_CARS = 6;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 302 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 302";
				if (NEED_CAR == Game.CAR5_BUYED)
				{NEED_CARS = 5;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 3162T BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 3162T";
				if (NEED_CAR == Game.CAR4_BUYED)
				{NEED_CARS = 4;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 451DM BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 451DM";
				if (NEED_CAR == Game.CAR3_BUYED)
				{NEED_CARS = 3;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 452 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 452";
				if (NEED_CAR == Game.CAR2_BUYED)
				{NEED_CARS = 2;} else {DENIED = 1;}
			}

			if (NEED_CAR == "UAZ 3153 BUYED")
			{
				NEED_CAR_TEXT.GetComponent<TextMesh>().text = "Need Car: UAZ 3153";
				if (NEED_CAR == Game.CAR1_BUYED)
				{NEED_CARS = 1;} else {DENIED = 1;}
			}

			// Mode 3 keeps the window open without repeating the checks every frame.
			Game.PARKOVKA_MODE = 3;
		}
		
		if (in_station == 1)
		{
			// Slides the window down by one unit per second, so from 1 it arrives after about one
			// second; the next check snaps it to exactly 0 once it drops below 0.01.
			if (win_y > 0.01f)
			{
				win_y = win_y - Time.deltaTime;
				WINDOW.transform.localPosition = new Vector3(0,win_y,1.02f);
			}

			if (win_y < 0.01f)
			{
				WINDOW.transform.localPosition = new Vector3(0,0,1.02f);
			}



			// A click on START closes the offer: mode returns to 0, win_y to 1, the HUD comes
			// back, and CAN_CONTROLS returns to 0, undoing the 1 set by PARKOVKA_POINT on entry.
			if (Input.GetMouseButtonUp (0) & !ChangeCamera1.CAMERA_Control)
			{
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast (ray, out hit))
				{

    	              if (hit.collider.gameObject == START)
  					  {
						Game.PARKOVKA_MODE = 0;
						win_y = 1f;
						FALIED = 0;
						Game.IN_GAS_STATION = 0;
						CarControllerV2.CAN_CONTROLS = 0;
						WINDOW.SetActive (false);
						GUI.SetActive (true);
						PEDALI.SetActive (true);
						ChangeCamera1.CAMERA_Control = false;
						MINIMAP.SetActive (true);
						AudioSource.PlayClipAtPoint(OK_SND,new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z));
						return;
                      }
				}
			}

			// QUIT is the accept button, tinted red while the task is locked for this player.
			if (DENIED == 1)
			{
				QUIT.GetComponent<SpriteRenderer>().color = new Color(1,0,0,1);
			}
			else
				{
					QUIT.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
				}
                
			if (Input.GetMouseButtonUp (0) & !ChangeCamera1.CAMERA_Control)
			{
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast (ray, out hit))
				{
					// Accepting needs the live player level and DENIED to both pass, so a locked
					// task ignores the click.
					if (hit.collider.gameObject == QUIT & NEED_LEVEL <= Game.PLAYER_LEVEL & DENIED == 0)
					{
						AudioSource.PlayClipAtPoint(OK_SND,new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z));
						RACE.SetActive(true);
						// The spawn point is one unit below the point's marker, with ROT_Y as its
						// rotation.
						Game.CAR_X = SELF_ICON.gameObject.transform.position.x;
						Game.CAR_Y = SELF_ICON.gameObject.transform.position.y - 1;
						Game.CAR_Z = SELF_ICON.gameObject.transform.position.z;
						Game.CAR_ROT = ROT_Y;

						// Picks the car number whose bought-string equals NEED_CAR; later matches
						// overwrite earlier ones, and with no match CAR_SELECT keeps its previous
						// value.
						if (NEED_CAR == Game.CAR1_BUYED)
						{Game.CAR_SELECT = 1;CamManager.CHANGE_CAR = 1;}
						
						if (NEED_CAR == Game.CAR2_BUYED)
						{Game.CAR_SELECT = 2;CamManager.CHANGE_CAR = 1;}
						
						if (NEED_CAR == Game.CAR3_BUYED)
						{Game.CAR_SELECT = 3;CamManager.CHANGE_CAR = 1;}

						if (NEED_CAR == Game.CAR4_BUYED)
						{Game.CAR_SELECT = 4;CamManager.CHANGE_CAR = 1;}

						if (NEED_CAR == Game.CAR5_BUYED)
						{Game.CAR_SELECT = 5;CamManager.CHANGE_CAR = 1;}

						if (NEED_CAR == Game.CAR6_BUYED)
						{Game.CAR_SELECT = 6;CamManager.CHANGE_CAR = 1;}

						if (NEED_CAR == Game.CAR7_BUYED)
						{Game.CAR_SELECT = 7;CamManager.CHANGE_CAR = 1;}
						
						if (NEED_CAR == Game.CAR8_BUYED)
						{Game.CAR_SELECT = 8;CamManager.CHANGE_CAR = 1;}
						
						if (NEED_CAR == Game.CAR9_BUYED)
						{Game.CAR_SELECT = 9;CamManager.CHANGE_CAR = 1;}
						
						if (NEED_CAR == Game.CAR10_BUYED)
						{Game.CAR_SELECT = 10;CamManager.CHANGE_CAR = 1;}
						
						if (NEED_CAR == Game.CAR11_BUYED)
						{Game.CAR_SELECT = 11;CamManager.CHANGE_CAR = 1;}

						// If a different car is being driven, the spawn position and chosen car
						// are stored in PlayerPrefs with NN set to 1, and the scene is reloaded so
						// it starts with the required car at the point.
						if (Game.CURRENT_CAR != Game.CAR_SELECT)
						{

							Game.CAR_X = SELF_ICON.gameObject.transform.position.x;
							Game.CAR_Y = SELF_ICON.gameObject.transform.position.y - 1;
							Game.CAR_Z = SELF_ICON.gameObject.transform.position.z;
							Game.CAR_ROT = ROT_Y;
							PlayerPrefs.SetInt("NN",1);
							PlayerPrefs.SetFloat("X",Game.CAR_X);
							PlayerPrefs.SetFloat("Y",Game.CAR_Y);
							PlayerPrefs.SetFloat("Z",Game.CAR_Z);
							PlayerPrefs.SetFloat("ROT",Game.CAR_ROT);
							in_station = 0;
							CamManager.CHANGE_CAR = 1;
							PlayerPrefs.SetInt("CAR_SELECT",Game.CAR_SELECT);
							Game.LOADING = 1;
							Game.PARKOVKA_MODE = 0;
							Game.IN_GAS_STATION = 0;
							Application.LoadLevel (Application.loadedLevel);
						}

						// With the same car, controls and HUD are handed back, the marker is
						// hidden, and mode 1 starts the task.
						Game.IN_GAS_STATION = 0;
						CarControllerV2.CAN_CONTROLS = 0;
						WINDOW.SetActive (false);
						GUI.SetActive (true);
						PEDALI.SetActive(true);
						MINIMAP.SetActive (true);
						SELF_ICON.SetActive (false);
						Game.PARKOVKA_MODE = 1;
						return;

					}
				}
			}
			
		}
		
		// The finish and failure windows are handled in any nonzero mode.
		if (Game.PARKOVKA_MODE != 0)
		{
			if (Input.GetMouseButtonUp (0) & !ChangeCamera1.CAMERA_Control)
			{
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				if (Physics.Raycast (ray, out hit))
				{
					// Confirming a finish sets mode 2 and the save flag, stores 1 under RACE_COUNT
					// so the point is not offered again, and destroys the task objects.
					if (hit.collider.gameObject == FINISH_OKAY)
					{
						Game.IN_GAS_STATION = 0;
						Game.SAVE_GAME = 1;
						AudioSource.PlayClipAtPoint(OK_SND,new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z));
						Game.IN_GAS_STATION = 0;
						CarControllerV2.CAN_CONTROLS = 0;
						WINDOW.SetActive (false);
						WINDOW_FINISH.SetActive(false);
						GUI.SetActive (true);
						PEDALI.SetActive(true);
						MINIMAP.SetActive (true);
						Game.PARKOVKA_MODE = 2;
						PlayerPrefs.SetInt(RACE_COUNT,1);
						Destroy (ICON);
						Destroy (SELF_ICON);
						Destroy (RACE);
						return;
					}



					// Acknowledging a failure shows the marker again, hides the task objects,
					// clears PARKOVKA_CHECK.PARk_FAL and returns to mode 0, so the point can be
					// entered again.
					if (hit.collider.gameObject == FALIED_OK)
					{
						PARKOVKA_CHECK.PARk_FAL = 0;
						Game.SAVE_GAME = 1;
						RACE.SetActive(false);
						SELF_ICON.SetActive(true);
						Game.PARKOVKA_MODE = 0;
						AudioSource.PlayClipAtPoint(OK_SND,new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z));
						Game.IN_GAS_STATION = 0;
						CarControllerV2.CAN_CONTROLS = 0;
						WINDOW.SetActive (false);
						WINDOW_FINISH.SetActive(false);
						GUI.SetActive (true);
						PEDALI.SetActive(true);
						MINIMAP.SetActive (true);
						FALIED_WIN.SetActive(false);
						FALIED = 0;
						return;
					}
				}
			}
		}

		if (Game.PARKOVKA_MODE == 1)
		{
			if (FALIED == 1 & FINISH_LINE == 0)
			{
				WINDOW.SetActive(false);
				GUI.SetActive(false);
				PEDALI.SetActive(false);
				MINIMAP.SetActive(false);
				FALIED_WIN.SetActive(true);
			}
			
			// This runs once because FINISH_LINE ends at 2. Money grows by PRIZE1ST and XP by
			// Random.Range(50,80), an int from 50 to 79; for example, a prize of 500 and a roll of
			// 63 add 500 $ and 63 points. CAN_CONTROLS 1 holds the car until FINISH_OKAY is
			// clicked.
			if (FINISH_LINE == 1)
			{

				Game.IN_GAS_STATION = 1;
				CHK = 1;
				FINISH_PRIZE.GetComponent<TextMesh>().text = "MOney: + " + PRIZE1ST;
				Game.PLAYER_MONEY = Game.PLAYER_MONEY + PRIZE1ST;
				XP = Random.Range(50,80);
				Game.PLAYER_XP = Game.PLAYER_XP + XP;
				FINISH_XP.GetComponent<TextMesh>().text = "Player xp: +" + XP+ " points";
				CarControllerV2.CAN_CONTROLS = 1;
				WINDOW_FINISH.SetActive (true);
				in_station = 1;
				WINDOW.SetActive (false);
				GUI.SetActive (false);
				PEDALI.SetActive(false);
				in_station = 1;
				MINIMAP.SetActive (false);

				FINISH_LINE = 2;
				AudioSource.PlayClipAtPoint(WIN_SND,new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z));

			}                  
		}
		else if (Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES == 0 & Game.PEREVOZKA_MODE == 0 & Game.PARKOVKA_MODE == 0)
		{
			// This reset runs only while no task mode of any kind is active, so the next offer
			// starts with the window raised and no finish pending.
			win_y = 1f;
			FINISH_LINE = 0;
			CHK = 0;
		}

	}
}
