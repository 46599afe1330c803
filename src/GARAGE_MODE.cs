/*
 * Runs a garage screen that opens when the player's car stops inside this object's trigger. In it
 * the player pages through eleven car displays, buys locked cars, picks the car in play and buys
 * speed, engine and fuel upgrades for that car. OnTriggerStay opens the window and sets
 * in_station, LateUpdate does all the showing, hiding and click handling while in_station is 1,
 * and OnTriggerExit re-arms the trigger once Game.IN_GARAGE is back to 0. Every button is a scene
 * object found by a raycast from CAM when the left mouse button is released, and each handler
 * casts its own ray. State is shared through static fields on Game and CarControllerV2: money, the
 * bought marker strings, CURRENT_CAR, CAR_SELECT and the upgrade levels.
 */
using UnityEngine;

 /// <summary>
 /// The OnTrigger callbacks below fire only if this object has a collider set as a trigger. All
 /// garage visuals are scene objects wired in through the public fields, and none are created or
 /// destroyed here.
 /// </summary>
 public class GARAGE_MODE : MonoBehaviour
{

    /// <summary>
    /// Display models for cars 1 to 11. LateUpdate hides all eleven each frame while the window is
    /// open and reactivates only the one matching SELECT_CAR. While the upgrade panel is open, all
    /// of them are hidden again at the end of the frame.
    /// </summary>
    public GameObject CAR1;
    public GameObject CAR2;
    public GameObject CAR3;
    public GameObject CAR4;
    public GameObject CAR5;
    public GameObject CAR6;
    public GameObject CAR7;
    public GameObject CAR8;
    public GameObject CAR9;
    public GameObject CAR10;
    public GameObject CAR11;
    /// <summary>
    /// The buy button, the upgrade button and the upgrade panel are shared by every car page. Each
    /// page branch sets the buy button's visibility, but the rule at the very end of LateUpdate has
    /// the last word on the upgrade button.
    /// </summary>
    public GameObject BUY_BUTTOn;
    public GameObject UPGRADE_BUTTOn;
    public GameObject UPGRADE_win;

    /// <summary>
    /// OPEN_WIN plays when the window opens, CLICK plays for ordinary presses and upgrade
    /// purchases, and CLICK_Buy plays only when a car is bought.
    /// </summary>
    public AudioClip OPEN_WIN;
    public AudioClip CLICK;
    public AudioClip CLICK_Buy;


    /// <summary>
    /// SELECT_CURRENT makes a bought car the one in play. MOENy is the text mesh for the money
    /// readout. CAM turns the mouse position into the rays used for every button test.
    /// </summary>
    public GameObject SELECT_CURRENT;
    public GameObject MOENy;
    public Camera CAM;
    /// <summary>
    /// This one RaycastHit is reused by every raycast in LateUpdate. Each Physics.Raycast call
    /// overwrites it, so each test reads it straight after its own cast.
    /// </summary>
    RaycastHit hit;


    /// <summary>
    /// SELECT_CAR is the page being viewed, from 1 to 11. It is separate from Game.CURRENT_CAR,
    /// which is the car chosen for play, so browsing a page never changes the car in play by
    /// itself.
    /// </summary>
    int SELECT_CAR;
    int PRICE_;
    /// <summary>
    /// WINDOW holds the whole garage view. LEFT and RIGHT are the paging arrows. GUI is hidden when
    /// the window opens and shown again on quit.
    /// </summary>
    public GameObject WINDOW;
    public GameObject LEFT;
    public GameObject RIGHT;
    public GameObject GUI;

    /// <summary>
    /// PEDALI and MINIMAP are switched off on open and back on on quit, together with GUI. COST is
    /// the price plate and COST_NAME the text mesh that shows the price on it.
    /// </summary>
    public GameObject PEDALI;
    public GameObject MINIMAP;
    public GameObject COST;
    public GameObject COST_NAME;


    /// <summary>
    /// CURRENT marks the viewed car as the one in play. QUIT serves two purposes: with the upgrade
    /// panel open it closes the panel, and otherwise it leaves the garage.
    /// </summary>
    public GameObject CURRENT;
    public GameObject QUIT;

    /// <summary>
    /// Buttons for the three upgrades. They are coloured red when the player cannot afford them and
    /// deactivated when their stat is at its cap.
    /// </summary>
    public GameObject SPEED_UPGARDE;
    public GameObject ENGINE_UPGARDE;
    public GameObject BENZIN_UPGARDE;

    /// <summary>
    /// Text meshes that show each stat's current value and its price.
    /// </summary>
    public GameObject SPEED_TEXT;
    public GameObject ENGINE_TEXT;
    public GameObject BENZIN_TEZT;

    /// <summary>
    /// UPGRADE_ACTIVE is 1 while the upgrade panel is open and 0 otherwise. It decides which QUIT
    /// handler acts, and it hides the arrows, the car models and CURRENT.
    /// </summary>
    int UPGRADE_ACTIVE;
    // The car in play when the window opened; the upgrade panel moves CAR_SELECT to CURRENT_CAR.
    int DRIVEN_CAR;
    /// <summary>
    /// Being static, in_station is shared by every instance and keeps its value across a scene
    /// reload. It is set to 1 when the window opens, and both opening and the main block of
    /// LateUpdate test it.
    /// </summary>
    public static int in_station;

 


    /// <summary>
    /// Runs on each load of the scene. Browsing therefore starts at car 1 again, and the static
    /// in_station is cleared here because the reload itself does not clear it.
    /// </summary>
    void Awake()
    {
        

        SELECT_CAR = 1;
        in_station = 0;

        
    }

    /// <summary>
    /// Leaving the trigger re-arms the garage, because OnTriggerStay opens the window only while
    /// in_station is 0. The exit is ignored while Game.IN_GARAGE is 1, so the window's state is
    /// left alone while it is open.
    /// </summary>
    void OnTriggerExit(Collider car2)
    {
        if (car2.gameObject.tag == "Player" && Game.IN_GARAGE == 0)
        {
           
            CAR1.SetActive(false);
            CAR2.SetActive(false);
            CAR3.SetActive(false);
            CAR4.SetActive(false);
            CAR5.SetActive(false);
            CAR6.SetActive(false);
            CAR7.SetActive(false);
            CAR8.SetActive(false);
            CAR9.SetActive(false);
            CAR10.SetActive(false);
            CAR11.SetActive(false);

            // Until this reset, a player who quit the garage but stayed parked inside the trigger
            // keeps in_station at 1, so the window does not reopen on every physics step.
            in_station = 0;
        }

      
    }

    void OnTriggerEnter(Collider car2)
    {
        if (car2.gameObject.tag == "Player")
        {
            
        }
    }

    /// <summary>
    /// Called on each physics step while a collider stays inside the trigger. The window opens only
    /// for the Player-tagged object moving slower than 0.2, when IN_GARAGE, in_station,
    /// ORIENTAION_MODE, CHECKPOINTS_MODES and PEREVOZKA_MODE are all 0. The single &amp; evaluates
    /// every operand and does not short-circuit.
    /// </summary>
    void OnTriggerStay(Collider car2)
    {
       

        if (car2.gameObject.tag == "Player" & CarControllerV2.Speed < 0.2f & Game.IN_GARAGE == 0 & in_station == 0 & Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES == 0 & Game.PEREVOZKA_MODE == 0)
        {
            // IN_GARAGE and in_station are set at once, so the condition above fails from the next
            // step on and this block runs only once per visit.
            Game.IN_GARAGE = 1;
            // DRIVEN_CAR records CAR_SELECT before the upgrade panel can overwrite it. The garage
            // Quit later compares it with CURRENT_CAR.
            DRIVEN_CAR = Game.CAR_SELECT;
            // CAN_CONTROLS is set to 1 while the window is open and back to 0 by the garage Quit.
            CarControllerV2.CAN_CONTROLS = 1;
            WINDOW.SetActive(true);
            GUI.SetActive(false);
            PEDALI.SetActive(false);
            in_station = 1;
            MINIMAP.SetActive(false);
            // Each sound is played at the main camera's position, copied into a new Vector3, so
            // the clip plays where the camera is. Raycasts use CAM, but sounds use Camera.main.
            AudioSource.PlayClipAtPoint(OPEN_WIN, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
        }
       
    }

    /// <summary>
    /// Runs after all Update calls in the frame. It first handles the upgrade panel, then, while
    /// in_station is 1, it handles opening and closing the panel, the money readout, the page for
    /// SELECT_CAR, the arrows, the garage Quit and finally the upgrade button's visibility. One
    /// mouse release is checked against each handler in that order.
    /// </summary>
    void LateUpdate()
    {
        // This block sits outside the in_station test, so UPGRADE_ACTIVE alone decides whether it
        // runs.
        if (UPGRADE_ACTIVE == 1)
        {
            // The arrows are deactivated before the arrow handler further down runs in this frame.
            // Their colliders are then inactive and the ray cannot hit them, so the page cannot
            // change while upgrading.
            LEFT.SetActive(false);
            RIGHT.SetActive(false);

            // Keeps CAR_SELECT equal to CURRENT_CAR while upgrading, so the upgrades load and save
            // under the chosen car. The Quit handler also compares the car in play.
            Game.CAR_SELECT = Game.CURRENT_CAR;

            // Each button is red below its price: 100, 150 and 250.
            if (Game.PLAYER_MONEY < 100)
            {
                SPEED_UPGARDE.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
            }
            else
            {
                SPEED_UPGARDE.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            if (Game.PLAYER_MONEY < 150)
            {
                ENGINE_UPGARDE.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
            }
            else
            {
                ENGINE_UPGARDE.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }
            if (Game.PLAYER_MONEY < 250)
            {
                BENZIN_UPGARDE.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
            }
            else
            {
                BENZIN_UPGARDE.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }


            // The speed button hides from 65 up. The buy test below needs CAR_SPEED under 65 and
            // each purchase adds 1, so a speed of 64 is raised to 65 and then no further.
            if (CarControllerV2.CAR_SPEED > 64)
            {
                SPEED_UPGARDE.SetActive(false);

            }
            else
            {
                SPEED_UPGARDE.SetActive(true);
            }

            // Engine power rises in steps of 10. The button hides at 300 or more, matching the buy
            // test that needs a value under 300. For example, 290 becomes 300 after one purchase,
            // and then the button hides.
            if (CarControllerV2.CAR_ENGINE > 299)
            {
                ENGINE_UPGARDE.SetActive(false);
            }
            else
            {
                ENGINE_UPGARDE.SetActive(true);
            }

            // Fuel level rises by 1 per purchase. It is capped at 10 by this hide test and by the
            // buy test needing a value under 10.
            if (CarControllerV2.CAR_BENZIN > 9)
            {
                BENZIN_UPGARDE.SetActive(false);
            }
            else
            {
                BENZIN_UPGARDE.SetActive(true);
            }

            // Only one of the three tests can match a given hit, because each compares the hit
            // object with a different button. A stat at its cap cannot be bought, both because its
            // button is hidden and because of the explicit limit in the test.
            if (Input.GetMouseButtonUp(0))
            {

                Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    // Money from the price up buys an upgrade. Each upgrade charges and raises the
                    // stat in the same frame.
                    if (hit.collider.gameObject == SPEED_UPGARDE & Game.PLAYER_MONEY > 99 & CarControllerV2.CAR_SPEED < 65)
                    {
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        // For example, with 100 money and speed 64, one click leaves 0 money and
                        // speed 65. In the next frame the checks above turn the button red and
                        // then hide it. With 99 money the test `> 99` refuses the click.
                        Game.PLAYER_MONEY -= 100;
                        CarControllerV2.CAR_SPEED++;

                        Game.CAR_SELECT = Game.CURRENT_CAR;

                        // Every upgrade purchase sets both SAVE_UPGARDE and UPD_UPGARDE to 1 in
                        // the same frame as the charge.
                        Game.SAVE_UPGARDE = 1;
                        Game.UPD_UPGARDE = 1;
                    }

                    if (hit.collider.gameObject == ENGINE_UPGARDE & Game.PLAYER_MONEY > 149 & CarControllerV2.CAR_ENGINE < 300)
                    {
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        Game.PLAYER_MONEY -= 150;
                        // Engine power costs 150 per 10. For example, 280 HP with 400 money
                        // becomes 290 HP with 250 money.
                        CarControllerV2.CAR_ENGINE += 10;
                        Game.CAR_SELECT = Game.CURRENT_CAR;

                        Game.SAVE_UPGARDE = 1;
                        Game.UPD_UPGARDE = 1;
                    }

                    if (hit.collider.gameObject == BENZIN_UPGARDE & Game.PLAYER_MONEY > 249 & CarControllerV2.CAR_BENZIN < 10)
                    {
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        Game.PLAYER_MONEY -= 250;
                        // Fuel costs 250 per level. With exactly 250 money the test `> 249` passes
                        // and leaves 0.
                        CarControllerV2.CAR_BENZIN++;
                        Game.CAR_SELECT = Game.CURRENT_CAR;

                        Game.SAVE_UPGARDE = 1;
                        Game.UPD_UPGARDE = 1;
                    }
                }

            }

            // The texts are rebuilt every frame the panel is open, so they show the new value in
            // the same frame as a purchase.
            SPEED_TEXT.GetComponent<TextMesh>().text = CarControllerV2.CAR_SPEED + " KM [ COST: 100 $ ]";
            ENGINE_TEXT.GetComponent<TextMesh>().text = CarControllerV2.CAR_ENGINE + " HP" + "  [ COST: 150 $ ]";
            // This text is built by string concatenation: the literal "1" followed by three times
            // the level. Level 5 prints "115 LITRES" and level 10 prints "130 LITRES".
            BENZIN_TEZT.GetComponent<TextMesh>().text = "1" + CarControllerV2.CAR_BENZIN * 3 + " LITRES" + "  [ COST: 250 $ ]";

        }

        else
        {
            // The arrows are shown again as soon as UPGRADE_ACTIVE returns to 0.
            LEFT.SetActive(true);
            RIGHT.SetActive(true);
        }

        if (in_station == 1)
        {
            if (Input.GetMouseButtonUp(0))
            {

                Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    // CURRENT.activeInHierarchy still holds what the previous frame left, because
                    // the page branches below set CURRENT later in this frame. The panel can
                    // therefore be opened only from the page of the car in play.
                    if (hit.collider.gameObject == UPGRADE_BUTTOn & CURRENT.activeInHierarchy)
                    {

                        // Opening the panel sets UPD_UPGARDE to 1 before the panel block at the
                        // top of LateUpdate runs in the next frame.
                        Game.UPD_UPGARDE = 1;
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        UPGRADE_win.SetActive(true);
                        UPGRADE_ACTIVE = 1;
                    }

                    // A second cast on the same ray repeats the hit for the panel's QUIT test.
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider.gameObject == QUIT & UPGRADE_ACTIVE == 1)
                        {
                            AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                            UPGRADE_win.SetActive(false);
                            UPGRADE_ACTIVE = 0;
                            Game.UPD_UPGARDE = 1;
                            // Returning here skips the rest of the frame. Without it,
                            // UPGRADE_ACTIVE would already be 0 when the garage Quit test below
                            // runs, and the same click on QUIT would also leave the garage.
                            return;
                        }
                    }
                }
            }

            // Prefixing string.Empty makes the expression a string concatenation. For example,
            // 2500 money shows as "2500 $".
            MOENy.GetComponent<TextMesh>().text = string.Empty + Game.PLAYER_MONEY + " $";

            // Every model is hidden first and the page branch below shows one again, so switching
            // SELECT_CAR needs no separate cleanup of the previous page's model.
            CAR1.SetActive(false);
            CAR2.SetActive(false);
            CAR3.SetActive(false);
            CAR4.SetActive(false);
            CAR5.SetActive(false);
            CAR6.SetActive(false);
            CAR7.SetActive(false);
            CAR8.SetActive(false);
            CAR9.SetActive(false);
            CAR10.SetActive(false);
            CAR11.SetActive(false);

            // Car 1 has no buy path because it counts as owned from the start. The buy button and
            // price plate stay hidden, and the page only chooses between showing CURRENT and
            // showing SELECT_CURRENT.
            if (SELECT_CAR == 1)
            {
                BUY_BUTTOn.SetActive(false);
                COST.SetActive(false);
                UPGRADE_BUTTOn.SetActive(true);
                if (Game.CURRENT_CAR == 1)
                {
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }
                else
                {
                   

                    SELECT_CURRENT.SetActive(true);
                    // A click here sets CURRENT_CAR to 1 only. CAR_SELECT and the spawned car
                    // change when the garage Quit sees the difference and reloads the scene.
                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == SELECT_CURRENT)
                            {
                                AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CURRENT_CAR = 1;
                            }
                        }
                    }


                    // CURRENT is switched off in this frame even if the click above just chose car
                    // 1. The next frame takes the CURRENT_CAR == 1 branch and shows it.
                    CURRENT.SetActive(false);
                }
                
                CAR1.SetActive(true);
            }


            // Pages 2 to 11 follow one pattern. While the car's bought field differs from its
            // marker string, the page offers a purchase; once the two are equal, it offers
            // selection. The string comparison is the only ownership check made here.
            if (SELECT_CAR == 2)
            {

                if (Game.CAR2_BUYED != "UAZ 452 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);


                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            // Car 2 costs 2500. The test `> 2499` accepts exactly 2500 and leaves
                            // 0. A purchase marks the car as bought, deducts the price, sets
                            // SAVE_GAME and makes this the car in play at once, so the CURRENT_CAR
                            // test later in this frame already shows CURRENT.
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 2499)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR2_BUYED = "UAZ 452 BUYED";
                                Game.PLAYER_MONEY -= 2500;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 2;
                            }
                        }
                    }

                    BUY_BUTTOn.SetActive(true);
                    COST.SetActive(true);
                  
                    COST_NAME.GetComponent<TextMesh>().text = "COST: 2500 $";

                    // The two colour tests are complementary, so exactly one applies: with 2499
                    // money both plates are red, and with 2500 both are white.
                    if (Game.PLAYER_MONEY < 2500)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 2500)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    // Once the car is bought, the price plate and buy button are hidden.
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    COST.SetActive(false);

                }

                // When this car is in play, CURRENT and the upgrade button are shown and the
                // select button is hidden. The upgrade button's final visibility is decided again
                // at the end of LateUpdate.
                if (Game.CURRENT_CAR == 2)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {

                    // A car that is neither bought nor in play shows neither CURRENT nor
                    // SELECT_CURRENT, only the buy controls set above.
                    if (Game.CAR2_BUYED == "UAZ 452 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 2;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                
                CAR2.SetActive(true);
            }


            if (SELECT_CAR == 3)
            {


                // Car 3 costs 4000. With 3999 money the buy test `> 3999` fails and the plates
                // stay red. With 4500 money a purchase leaves 500.
                if (Game.CAR3_BUYED != "UAZ 451DM BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 3999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR3_BUYED = "UAZ 451DM BUYED";
                                Game.PLAYER_MONEY -= 4000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 3;

                            }
                        }
                    }

                    COST_NAME.GetComponent<TextMesh>().text = "COST: 4000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 4000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 4000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    // CURRENT is cleared here, but the CURRENT_CAR test just below switches it
                    // back on when this car is in play, because that later assignment wins within
                    // the frame.
                    CURRENT.SetActive(false);
                }

                if (Game.CURRENT_CAR == 3)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    // Selecting needs both that the car is not already in play and that its marker
                    // string matches. A click sets only CURRENT_CAR, which the Quit handler later
                    // compares.
                    if (Game.CAR3_BUYED == "UAZ 451DM BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 3;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                CAR3.SetActive(true);
            }


            if (SELECT_CAR == 4)
            {


                // Car 4 costs 6000, and the test `> 5999` accepts exactly that amount. Prices rise
                // with the page number, so RIGHT moves towards dearer cars.
                if (Game.CAR4_BUYED != "UAZ 3162T BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 5999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR4_BUYED = "UAZ 3162T BUYED";
                                Game.PLAYER_MONEY -= 6000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 4;

                            }
                        }
                    }

                    COST_NAME.GetComponent<TextMesh>().text = "COST: 6000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    // For example, with 5999 money both plates are red; with 6000 money they are
                    // white and one click leaves 0.
                    if (Game.PLAYER_MONEY < 6000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 6000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // Buying car 4 sets CURRENT_CAR to 4 in the click handler above, so this test
                // passes in the same frame and shows CURRENT and the upgrade button.
                if (Game.CURRENT_CAR == 4)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR4_BUYED == "UAZ 3162T BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 4;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                
                CAR4.SetActive(true);
            }


            if (SELECT_CAR == 5)
            {



                // Car 5 costs 8000. For example, with 9000 money a purchase leaves 1000, and
                // SAVE_GAME is set to 1 in the same step.
                if (Game.CAR5_BUYED != "UAZ 302 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 7999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR5_BUYED = "UAZ 302 BUYED";
                                Game.PLAYER_MONEY -= 8000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 5;

                            }
                        }
                    }

                    

                    COST_NAME.GetComponent<TextMesh>().text = "COST: 8000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 8000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 8000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // Only the page whose number equals CURRENT_CAR shows CURRENT. Every other bought
                // page shows SELECT_CURRENT instead.
                if (Game.CURRENT_CAR == 5)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR5_BUYED == "UAZ 302 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 5;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                CAR5.SetActive(true);
            }


            if (SELECT_CAR == 6)
            {




                // Car 6 costs 11000, checked as `> 10999`. For example, with 12000 money a
                // purchase leaves 1000, so cars 7 to 11 turn red from the next frame.
                if (Game.CAR6_BUYED != "UAZ 451 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 10999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR6_BUYED = "UAZ 451 BUYED";
                                Game.PLAYER_MONEY -= 11000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 6;

                            }
                        }
                    }
                    COST_NAME.GetComponent<TextMesh>().text = "COST: 11000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 11000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 11000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // Choosing car 6 from another page requires it to be bought. A click on
                // SELECT_CURRENT sets CURRENT_CAR to 6, and the page shows CURRENT from the next
                // frame.
                if (Game.CURRENT_CAR == 6)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR6_BUYED == "UAZ 451 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 6;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                CAR6.SetActive(true);
            }


            if (SELECT_CAR == 7)
            {


                // Car 7 costs 15000. The buy test `> 14999` and the colour test `>= 15000` use the
                // same threshold, so a white button always means the click will be accepted.
                if (Game.CAR7_BUYED != "UAZ 2360 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 14999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR7_BUYED = "UAZ 2360 BUYED";
                                Game.PLAYER_MONEY -= 15000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 7;

                            }
                        }
                    }

                    COST_NAME.GetComponent<TextMesh>().text = "COST: 15000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 15000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 15000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // Buying or selecting car 7 changes CURRENT_CAR only. The car is spawned through
                // the reload taken by the garage Quit.
                if (Game.CURRENT_CAR == 7)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR7_BUYED == "UAZ 2360 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 7;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                
                CAR7.SetActive(true);
            }


            if (SELECT_CAR == 8)
            {



                // Car 8 costs 18000. For example, with 18000 money a purchase leaves 0, and the
                // money readout shows "0 $" from the next frame.
                if (Game.CAR8_BUYED != "UAZ 3160 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 17999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR8_BUYED = "UAZ 3160 BUYED";
                                Game.PLAYER_MONEY -= 18000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 8;

                            }
                        }
                    }


                    COST_NAME.GetComponent<TextMesh>().text = "COST: 18000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 18000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 18000)
                    {
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // The same pattern applies: this test runs after the buy block, so a purchase made
                // in this frame is already reflected here.
                if (Game.CURRENT_CAR == 8)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR8_BUYED == "UAZ 3160 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 8;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                CAR8.SetActive(true);
                   
            }


            if (SELECT_CAR == 9)
            {


                // Car 9 costs 20000, accepted by `> 19999`. With 19999 money the click is refused
                // and nothing else changes.
                if (Game.CAR9_BUYED != "UAZ 460B BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 19999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR9_BUYED = "UAZ 460B BUYED";
                                Game.PLAYER_MONEY -= 20000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 9;

                            }
                        }
                    }


                    COST_NAME.GetComponent<TextMesh>().text = "COST: 20000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 20000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 20000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // While car 9 is in play its page keeps SELECT_CURRENT hidden. The final rule of
                // LateUpdate then lets the upgrade button show.
                if (Game.CURRENT_CAR == 9)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR9_BUYED == "UAZ 460B BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 9;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }

                CAR9.SetActive(true);
                   
            }


            if (SELECT_CAR == 10)
            {



                // Car 10 costs 23000. For example, with 30000 money a purchase leaves 7000, which
                // is still enough for every upgrade price.
                if (Game.CAR10_BUYED != "UAZ 2970 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 22999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR10_BUYED = "UAZ 2970 BUYED";
                                Game.PLAYER_MONEY -= 23000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 10;

                            }
                        }
                    }


                    COST_NAME.GetComponent<TextMesh>().text = "COST: 23000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 23000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 23000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // When car 10 is not in play and is already bought, the select button appears; if
                // it is not bought, the buy controls set above remain.
                if (Game.CURRENT_CAR == 10)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR10_BUYED == "UAZ 2970 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 10;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                
                CAR10.SetActive(true);
            }


            if (SELECT_CAR == 11)
            {


                // Car 11 is the last and dearest page at 25000, and RIGHT cannot go past it. The
                // test `> 24999` accepts exactly 25000.
                if (Game.CAR11_BUYED != "UAZ 3907 BUYED")
                {
                    SELECT_CURRENT.SetActive(false);

                    UPGRADE_BUTTOn.SetActive(false);

                    if (Input.GetMouseButtonUp(0))
                    {

                        Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                        if (Physics.Raycast(ray, out hit))
                        {
                            if (hit.collider.gameObject == BUY_BUTTOn & Game.PLAYER_MONEY > 24999)
                            {
                                AudioSource.PlayClipAtPoint(CLICK_Buy, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                Game.CAR11_BUYED = "UAZ 3907 BUYED";
                                Game.PLAYER_MONEY -= 25000;
                                Game.SAVE_GAME = 1;
                                Game.CURRENT_CAR = 11;

                            }
                        }
                    }

                    COST_NAME.GetComponent<TextMesh>().text = "COST: 25000 $";
                    COST.SetActive(true);
                    BUY_BUTTOn.SetActive(true);
                    if (Game.PLAYER_MONEY < 25000)
                    {
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 1);
                    }
                    if (Game.PLAYER_MONEY >= 25000)
                    {
                        COST.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                        BUY_BUTTOn.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                    }
                }
                else
                {
                    COST.SetActive(false);
                    BUY_BUTTOn.SetActive(false);
                    CURRENT.SetActive(false);
                }

                // When car 11 is in play, CURRENT shows on this page, and the upgrade button can
                // open the panel from here.
                if (Game.CURRENT_CAR == 11)
                {
                    UPGRADE_BUTTOn.SetActive(true);
                    CURRENT.SetActive(true);
                    SELECT_CURRENT.SetActive(false);
                }

                else
                {
                    if (Game.CAR11_BUYED == "UAZ 3907 BUYED")
                    {
                        SELECT_CURRENT.SetActive(true);

                        if (Input.GetMouseButtonUp(0))
                        {

                            Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.gameObject == SELECT_CURRENT)
                                {
                                    AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                                    Game.CURRENT_CAR = 11;
                                }
                            }
                        }
                    }

                    CURRENT.SetActive(false);
                }
                
                // Only the model of the page being viewed is reactivated, after every model was
                // hidden earlier in the frame.
                CAR11.SetActive(true);
            }


            

            
            // RIGHT stops at 11 and LEFT at 1, so SELECT_CAR stays inside the range covered by the
            // page branches. The page branches for this frame have already run, so a step takes
            // effect on the next frame.
            if (Input.GetMouseButtonUp(0))
            {

                Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.gameObject == RIGHT & SELECT_CAR < 11)
                    {
                        Game.UPD_UPGARDE = 1;
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        SELECT_CAR++;
                    }
                    if (hit.collider.gameObject == LEFT & SELECT_CAR > 1)
                    {
                        Game.UPD_UPGARDE = 1;

                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        SELECT_CAR--;
                    }
                }
            }

            
            if (Input.GetMouseButtonUp(0) )
            {

                Ray ray = CAM.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray, out hit))
                {
                    // The garage Quit acts only with the panel closed. When the panel was open,
                    // its own QUIT handler returned earlier in the frame.
                    if (hit.collider.gameObject == QUIT & UPGRADE_ACTIVE == 0)
                    {
                        AudioSource.PlayClipAtPoint(CLICK, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
                        // A fixed position, 202, 1.3, -0.55, is stored in Game's CAR_X, CAR_Y and
                        // CAR_Z before leaving.
                        Game.CAR_X = 202f;
                        Game.CAR_Y = 1.3f;
                        Game.CAR_Z = -0.55f;



                        CAR1.SetActive(false);
                        CAR2.SetActive(false);
                        CAR3.SetActive(false);
                        CAR4.SetActive(false);
                        CAR5.SetActive(false);
                        CAR6.SetActive(false);
                        CAR7.SetActive(false);
                        CAR8.SetActive(false);
                        CAR9.SetActive(false);
                        CAR10.SetActive(false);
                        CAR11.SetActive(false);

                        // CAN_CONTROLS goes back to 0, and SAVE_GAME is set to 1 on every garage
                        // Quit, whether or not anything was bought.
                        CarControllerV2.CAN_CONTROLS = 0;
                        Game.SAVE_GAME = 1;

                        // A car other than the one in play, or than the one whose upgrades were
                        // loaded, was chosen, so CAR_SELECT is saved to PlayerPrefs and the
                        // scene is reloaded to spawn it. in_station is reset first because it
                        // is static and would otherwise survive the reload.
                        if(Game.CAR_SELECT != Game.CURRENT_CAR | DRIVEN_CAR != Game.CURRENT_CAR)
                        {
                            in_station = 0;
                            // For example, with DRIVEN_CAR 1 and car 3 chosen, CURRENT_CAR 3
                            // differs from 1, so CAR_SELECT becomes 3 and is stored under the key
                            // "CAR_SELECT". CamManager.CHANGE_CAR is set to 2 and Game.LOADING to
                            // 1 before the reload call.
                            Game.CAR_SELECT = Game.CURRENT_CAR;
                            CamManager.CHANGE_CAR = 2;
                            PlayerPrefs.SetInt("CAR_SELECT", Game.CAR_SELECT);
                            Game.LOADING = 1;
                            Application.LoadLevel(Application.loadedLevel);
                        }

                        // These lines follow the reload branch and run on both paths, so IN_GARAGE
                        // is cleared and the driving HUD, minimap and pedals are restored in this
                        // frame.
                        Game.IN_GARAGE = 0;
                        WINDOW.SetActive(false);
                        GUI.SetActive(true);
                        MINIMAP.SetActive(true);
                        PEDALI.SetActive(true);
                    }
                }
            }

            // While upgrading, the models and CURRENT are hidden after the page branch showed
            // them, so the panel is seen on its own. Hiding CURRENT also hides the upgrade button
            // through the rule below.
            if(UPGRADE_ACTIVE == 1)
            {
                    CAR1.SetActive(false);
                    CAR2.SetActive(false);
                    CAR3.SetActive(false);
                    CAR4.SetActive(false);
                    CAR5.SetActive(false);
                    CAR6.SetActive(false);
                    CAR7.SetActive(false);
                    CAR8.SetActive(false);
                    CAR9.SetActive(false);
                    CAR10.SetActive(false);
                    CAR11.SetActive(false);

                    CURRENT.SetActive(false);
            }
            // This last step overrides every earlier SetActive on the upgrade button in the frame.
            // The button shows only when CURRENT is active and SELECT_CURRENT is not, which is the
            // page of the car in play with the panel closed.
            if (SELECT_CURRENT.activeInHierarchy == false & CURRENT.activeInHierarchy)
            {
                UPGRADE_BUTTOn.SetActive(true);
            }
            else
            {
                UPGRADE_BUTTOn.SetActive(false);
            }

        }

    }
}
