/*
 * Runs a fuel-station stop for the player's car. When the car sits nearly still inside the trigger
 * with fuel under 95 and the three Game mode flags at zero, it hides the driving HUD and slides in
 * a refuel window. Mouse clicks on the FILL and QUIT objects then buy fuel or close the window.
 * The static in_station flag and Game.IN_GAS_STATION together stop the window from reopening while
 * it is open.
 */
using UnityEngine;

public class GAS_TRIGGER : MonoBehaviour {
	
	public AudioClip OPEN_WIN;
	public AudioClip CLICK;
	public AudioClip FILL_SND;
	
	public GameObject MONEY;
	public GameObject BENZIN;
	public GameObject PRICE;
	public GameObject WINDOW;
	public GameObject GUI;
	public GameObject PEDALI;
	public GameObject MINIMAP;
	
	public GameObject FILL;
	public GameObject QUIT;
	public static int in_station = 0;
	private float win_y;
	private RaycastHit hit;
	private int PRICE_;
	
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the upper bound, so each FILL click costs 5 to 14.
		PRICE_ = Random.Range(5, 15);
		in_station = 0;
		win_y = 1.0f;
	}
	
	void OnTriggerExit(Collider car2)
	{
		// Resets only when no station window is open, so leaving the trigger during a purchase
		// keeps in_station set.
		if(car2.gameObject.tag == "Player" && Game.IN_GAS_STATION == 0){
			in_station = 0;
			win_y = 1.0f;
		}
	}
	void OnTriggerEnter(Collider car2)
	{
		if(car2.gameObject.tag == "Player"){
			
		}
	}
	void OnTriggerStay(Collider car2)
	{
		// The in_station check stops this from firing on every physics step while the car stays
		// inside the trigger.
		if(car2.gameObject.tag == "Player" & CarControllerV2.Speed < 0.2f & Game.IN_GAS_STATION == 0 & in_station == 0 & Game.PLAYER_BENZIN < 95 & Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES == 0 & Game.PEREVOZKA_MODE == 0){
			Game.IN_GAS_STATION = 1;
			CarControllerV2.CAN_CONTROLS = 1;
			
			WINDOW.SetActive(true);
			GUI.SetActive(false);
			PEDALI.SetActive(false);
			in_station = 1;
			MINIMAP.SetActive(false);
			AudioSource.PlayClipAtPoint(OPEN_WIN, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
			
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(in_station == 1){
			// win_y falls by one per second from 1, so the window slides down over about a second
			// and the next check then snaps it to exactly 0.
			if(win_y > 0.01f){
				win_y -= Time.deltaTime;
				WINDOW.transform.localPosition = new Vector3(0, win_y, 1.02F);
			}if(win_y < 0.01f){
				WINDOW.transform.localPosition = new Vector3(0, 0, 1.02F);
			}
			
			MONEY.GetComponent<TextMesh>().text = "YOUR MONEY: "+Game.PLAYER_MONEY + " $";
			PRICE.GetComponent<TextMesh>().text = "PRICE: 1L - "+PRICE_ + " $";
			BENZIN.GetComponent<TextMesh>().text = "GASOLINE: "+Game.PLAYER_BENZIN + " / 100";
			
			
			
			 if(Input.GetMouseButtonUp(0) & !ChangeCamera1.CAMERA_Control) 
			 {
			
				  Ray ray =  Camera.main.ScreenPointToRay(Input.mousePosition);
				  
				  if(Physics.Raycast(ray,out hit))
				  {
					if (hit.collider.gameObject == FILL & Game.PLAYER_MONEY >= PRICE_){
						Game.SAVE_GAME = 1;
						AudioSource.PlayClipAtPoint(FILL_SND, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
						// Charges only while fuel is below 100. For example, at 95 a click takes
						// PRICE_ and adds 10, giving 105, which is clamped to 100.
						if(Game.PLAYER_BENZIN < 100){
							Game.PLAYER_MONEY -= PRICE_;
							Game.PLAYER_BENZIN += 10;
							if(Game.PLAYER_BENZIN > 100){
								Game.PLAYER_BENZIN = 100;
							}
						}
					}
				  }
			}
			
			
			
			if (Input.GetMouseButtonUp (0) & !ChangeCamera1.CAMERA_Control) {
			
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit) && hit.collider.gameObject == QUIT) {
					AudioSource.PlayClipAtPoint (CLICK, new Vector3 (Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
					
					// Rolls a new price for the next visit. in_station stays 1 until the car exits
					// the trigger, which blocks reopening while parked.
					win_y = 1.0f;
					PRICE_ = Random.Range(5, 15);
					
					Game.IN_GAS_STATION = 0;
					CarControllerV2.CAN_CONTROLS = 0;
					
					WINDOW.SetActive (false);
					GUI.SetActive (true);
					MINIMAP.SetActive (true);
					PEDALI.SetActive (true);
				}
			}
			
		}
	}
}
