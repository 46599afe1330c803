/*
 * Opens a paid sleep window when the player's car stops inside this trigger, and handles clicks on
 * it. OnTriggerStay opens it only when all the listed game modes are off, the car is nearly still
 * and PLAYER_EYE is below 98. When it opens, it sets Game.IN_GAS_STATION and in_station to 1, sets
 * CAN_CONTROLS to 1 and swaps the HUD objects for WINDOW. LateUpdate slides the window in and
 * raycasts mouse clicks: SLEEP charges PRICE_, sets PLAYER_EYE to 100 and flags a save, while QUIT
 * only closes the window. Both clear IN_GAS_STATION and draw a new price, and in_station stays 1
 * until OnTriggerExit.
 */
using UnityEngine;

public class SLEEP_TRIGGER : MonoBehaviour
{
    public AudioClip OPEN_WIN;
    public AudioClip CLICK;

    public GameObject PRICE;
    public GameObject WINDOW;
    public GameObject GUI;
    public GameObject PEDALI;
    public GameObject MINIMAP;
    public GameObject SLEEP;
    public GameObject QUIT;
    /// <summary>
    /// Static, so every instance shares it; while it is 1, OnTriggerStay will not reopen the
    /// window, even after SLEEP or QUIT, until the player exits.
    /// </summary>
    public static int in_station;

    RaycastHit hit;
    public static int SLEEPING;

    /// <summary>
    /// Int Random.Range excludes the maximum, so prices run from 50 to 99.
    /// </summary>
    int PRICE_;
    /// <summary>
    /// Local y of WINDOW; LateUpdate lowers it from 1 by Time.deltaTime each frame, so at 60 fps it
    /// reaches 0.01 in about one second.
    /// </summary>
    float win_y;
    // Use this for initialization
    void Start()
    {
        PRICE_ = Random.Range(50, 100);
        in_station = 0;
        win_y = 1;
    }

    void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            // Only resets when no window is open, so exiting while the window is up leaves
            // in_station at 1.
            if (Game.IN_GAS_STATION == 0)
            {
                in_station = 0;
                win_y = 1;
            }
        }
    }


    void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            SLEEPING = 0;
        }
    }


    void OnTriggerStay(Collider car2)
    {
        if (car2.gameObject.tag == "Player" & CarControllerV2.Speed < 0.2f & Game.IN_GAS_STATION == 0 & in_station == 0 & Game.PLAYER_EYE < 98
            & Game.ORIENTAION_MODE == 0 & Game.PEREVOZKA_MODE == 0 & Game.CHECKPOINTS_MODES == 0)
        {
            Game.IN_GAS_STATION = 1;
            CarControllerV2.CAN_CONTROLS = 1;
            WINDOW.SetActive(true);
            GUI.SetActive(false);
            PEDALI.SetActive(false);
            in_station = 1;
            MINIMAP.SetActive(false);


            AudioSource.PlayClipAtPoint(OPEN_WIN, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,
   Camera.main.transform.position.z));

        }
    }

        void LateUpdate()
    {
        if (in_station == 1)
        {
            if (win_y > 0.01f)
            {
                win_y -= Time.deltaTime;
                WINDOW.transform.localPosition = new Vector3(0, win_y, 1.02f);
            }

            // Snaps the window to exactly 0 once the slide passes 0.01.
            if (win_y < 0.01f)
            {
                WINDOW.transform.localPosition = new Vector3(0, 0, 1.02f);
            }

            PRICE.GetComponent<TextMesh>().text = "Cost of sleep : " + PRICE_ + " $";



            if (Input.GetMouseButtonUp(0) & ChangeCamera1.CAMERA_Control == false)
            {


                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.gameObject == SLEEP)
                    {

                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,
   Camera.main.transform.position.z));

                        Game.SAVE_GAME = 1;
                        Game.PLAYER_MONEY -= PRICE_;
                        Game.PLAYER_EYE = 100;
                        Game.IN_GAS_STATION = 0;
                        CarControllerV2.CAN_CONTROLS = 0;
                        WINDOW.SetActive(false);
                        GUI.SetActive(true);
                        MINIMAP.SetActive(true);
                        PEDALI.SetActive(true);
                        SLEEPING = 1;

                        PRICE_ = Random.Range(50, 100);
                        // Returning skips the QUIT check for this frame's click.
                        return;
                    }
                }
            }

            if (Input.GetMouseButtonUp(0) & ChangeCamera1.CAMERA_Control == false)
            {
                Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray1, out hit))
                {
                    if (hit.collider.gameObject == QUIT)
                    {
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,
 Camera.main.transform.position.z));

                        // Resets the slide for the next opening; the SLEEP path leaves that reset
                        // to OnTriggerExit.
                        win_y = 1;
                        SLEEPING = 0;
                        Game.IN_GAS_STATION = 0;
                        CarControllerV2.CAN_CONTROLS = 0;
                        WINDOW.SetActive(false);
                        GUI.SetActive(true);
                        MINIMAP.SetActive(true);
                        PEDALI.SetActive(true);
                        PRICE_ = Random.Range(50, 100);
                        return;
                    }
                }
            }
        }
    }
}
