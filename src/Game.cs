/*
 * Runs the session state of a driving scene and shares it through static fields that other scripts
 * read and write. Awake applies the MAINMENU graphics options and can wipe saved progress through
 * RESET_DATA. It then loads money, XP, level, fuel, weather, clock, car ownership strings and the
 * selected car's upgrade values from PlayerPrefs. Each frame, Update advances the clock, handles
 * world-space button clicks, runs DRIFT_JUMP rewards and the EYE_CONTROL fatigue overlay. On every
 * fifth frame it serves the SAVE_GAME, SAVE_UPGARDE and UPD_UPGARDE request flags, levels the
 * player up, forces the first camera in blocking states and refreshes the HUD.
 */
using System;
using UnityEngine;

public class Game : MonoBehaviour
{
	public GameObject TUT;
	public GameObject TUT_OK;
	public GameObject CAM1;
	public GameObject CAM2;
	public GameObject CAM3;
	public GameObject CAM4;
	public GameObject CAM5;
	public GameObject CAM6;
	public GameObject CAM7;
	public GameObject CAM8;
	public GameObject CAM9;
	public GameObject CAM10;
	public GameObject CAM11;
	public GameObject Camera1;
	public GameObject DEBUG_INFO;
	public GameObject DEBUG_INFO2;
	public GameObject GUIS;
	public GameObject PEDALI;
	public GameObject MINIMAP;
	public GameObject EYE_TIRED_OBJ;
	public GameObject EYE_TIRED_OBJ2;
	public GameObject EYE_TIRED_OBJ3;
	public GameObject EYE_TIRED_OBJ4;
	public GameObject EYE2_TIRED_OBJ3;
	public GameObject EYE2_TIRED_OBJ4;
	public GameObject EYE3_TIRED_OBJ3;
	public GameObject EYE3_TIRED_OBJ4;
	public GameObject EYE4_TIRED_OBJ3;
	public GameObject EYE4_TIRED_OBJ4;
	public GameObject EYE5_TIRED_OBJ3;
	public GameObject EYE5_TIRED_OBJ4;
	public GameObject EYE6_TIRED_OBJ3;
	public GameObject EYE6_TIRED_OBJ4;
	public GameObject EYE7_TIRED_OBJ3;
	public GameObject EYE7_TIRED_OBJ4;
	public GameObject EYE8_TIRED_OBJ3;
	public GameObject EYE8_TIRED_OBJ4;
	public GameObject EYE9_TIRED_OBJ3;
	public GameObject EYE9_TIRED_OBJ4;
	public GameObject EYE10_TIRED_OBJ3;
	public GameObject EYE10_TIRED_OBJ4;
	public GameObject MONEY_PLAYER_OBJ;
	public GameObject BENZIN_EMPTY;
	public GameObject BENZIN_EMPTY_OK;
	public GameObject PLAYER_XP_OBJ;
	public GameObject PLAYER_XP_OBJ2;
	/// <summary>
	/// Request flag: setting it to 1 makes the next five-frame check show the XP panel and start
	/// SHOW_XP_time; the check then resets it to 0.
	/// </summary>
	public static int SHOW_XP = 0;
	/// <summary>
	/// Can reach zero or below, since the refuel click subtracts 250 without checking the balance;
	/// the HUD shows values of zero or less in red.
	/// </summary>
	public static int PLAYER_MONEY = 0;
	/// <summary>
	/// A value below 1 outside a station raises the empty-tank screen on every five-frame check;
	/// the refuel button sets it back to 50.
	/// </summary>
	public static int PLAYER_BENZIN = 0;
	/// <summary>
	/// Capped at 25 only where the XP panel is shown, so for a moment after a level-up it can read
	/// 26.
	/// </summary>
	public static int PLAYER_LEVEL = 0;
	public static int PLAYER_XP = 0;
	/// <summary>
	/// Set to 100 in each Awake rather than loaded, and lowered by one every 6 s. From 100 it takes
	/// 80 steps × 6 s = 480 s to fall below 21, where the fatigue overlay begins.
	/// </summary>
	public static int PLAYER_EYE = 0;
	/// <summary>
	/// Loaded from keys CAR1 to CAR11 and written back on each save; RESET_DATA writes their
	/// initial text.
	/// </summary>
	public static string CAR1_BUYED;
	public static string CAR2_BUYED;
	public static string CAR3_BUYED;
	public static string CAR4_BUYED;
	public static string CAR5_BUYED;
	public static string CAR6_BUYED;
	public static string CAR7_BUYED;
	public static string CAR8_BUYED;
	public static string CAR9_BUYED;
	public static string CAR10_BUYED;
	public static string CAR11_BUYED;
	/// <summary>
	/// Index from 1 to 11 that picks which CARn_ upgrade keys SAVE_UPGRADES and UPDATE_UPGRADE use;
	/// any other value makes both do nothing.
	/// </summary>
	public static int CAR_SELECT = 0;
	/// <summary>
	/// Copied from CAR_SELECT on each five-frame check, except while IN_GARAGE is nonzero, when it
	/// keeps its last value.
	/// </summary>
	public static int CURRENT_CAR = 0;
	public static int IN_GARAGE = 0;
	public static int IN_GAS_STATION = 0;
	/// <summary>
	/// Both are recomputed from TIME every frame, so setting them from outside has no lasting
	/// effect.
	/// </summary>
	public static bool DAY = false;
	public static bool NIGHT = false;
	public static float TIME = 0f;
	public static string WEATHER;
	/// <summary>
	/// Each mode flag uses 0 for idle and 1 for running, which hides the XP panel. A value of 2
	/// shows the panel once and is reset to 0. Any nonzero value stops drift and jump rewards.
	/// </summary>
	public static int ORIENTAION_MODE = 0;
	public static int CHECKPOINTS_MODES = 0;
	public static int PEREVOZKA_MODE = 0;
	public static int PARKOVKA_MODE = 0;
	/// <summary>
	/// Countdown for the XP panel. It is lowered by one frame's deltaTime per five-frame check, so
	/// it runs about five times slower than real seconds.
	/// </summary>
	private float SHOW_XP_time = 0f;
	private float EYE_time = 0f;
	/// <summary>
	/// Y scale written to the fatigue sprites. It eases from 2 toward EYE_SCALE_END during the
	/// negative phase of the cycle and grows back toward 2 during the positive phase.
	/// </summary>
	private float EYE_SCALE = 0f;
	private float EYE_SCALE_END = 0f;
	/// <summary>
	/// Fatigue cycle timer. It jumps to -4.9 after passing 20.8, so each cycle is a 4.9 s negative
	/// phase (fade in, shrink) followed by a 20.8 s positive phase (fade out, regrow).
	/// </summary>
	private float EYE__TIRED_time = 0f;
	private int EYE__TIRED_ACTIVE = 0;
	private int RND = 0;
	/// <summary>
	/// Shared alpha of the fatigue sprites, moved by one unit per second; the second sprite of each
	/// pair uses half of it.
	/// </summary>
	private float alp;
	public AudioClip EYE_TIRED_SND;
	public AudioClip EYE_TIRED_SND2;
	public AudioClip DANGER_SND;
	/// <summary>
	/// Saved car pose, read from keys X, Y, Z and ROT only when the NN preference is nonzero at
	/// load.
	/// </summary>
	public static float CAR_X = 0f;
	public static float CAR_Y = 0f;
	public static float CAR_ROT = 0f;
	public static float CAR_Z = 0f;
	/// <summary>
	/// Copy of the NN preference. A nonzero value restores the saved pose once, after which Awake
	/// writes NN back to 0.
	/// </summary>
	public static int KK;
	int FIRTS;
	/// <summary>
	/// Jump reward accumulators. The money and XP are paid as truncated integers when the jump
	/// ends, and the time value drives the panel's hide delay.
	/// </summary>
	private float jump_money = 0f;
	private float jump_xp = 0f;
	private int jump_prize = 0;
	private float jump_time = 0f;
	public GameObject jump_GUI;
	public GameObject jump_TEXT1;
	public GameObject jump_TEXT2;
	/// <summary>
	/// Drift counterparts of the jump accumulators, with the same pay and hide rules but different
	/// rates.
	/// </summary>
	private float drift_money = 0f;
	private float drift_xp = 0f;
	private int drift_prize = 0;
	private float drift_time = 0f;
	/// <summary>
	/// While true, Update forces Time.timeScale to 0 every frame, which also stops every
	/// deltaTime-based timer here, including the clock and the fatigue cycle.
	/// </summary>
	public static bool PAUSE_GAME = false;
	public GameObject DRIFT_GUI;
	public GameObject DRIFT_TEXT1;
	public GameObject DRIFT_TEXT2;
	private int XX;
	private int YY;
	private int ZZ;
	private int ROT;
	/// <summary>
	/// Set to 1 by the restart button just before the scene reloads. OnGUI then covers the screen
	/// until the reloaded Awake sets it back to 0.
	/// </summary>
	public static int LOADING = 0;
	public GameObject PAUSE_GUI;
	public GameObject PAUSE_RETURN;
	public GameObject PAUSE_RESTART;
	public GameObject PAUSE_QUIT;
	public GUISkin main;
	private RaycastHit hit;
	public Material GLASS;
	public Texture NORM_GLASS;
	public Texture DIRT_GLASS;
	public Material WHEEL;
	public Texture NORM_WHEEL;
	public Texture DIRT_WHEEL;
	public GameObject CAMERA_DIRT;
	/// <summary>
	/// Request flags that other scripts set to 1. The next five-frame check performs the load, the
	/// upgrade save or the full save, and clears the flag.
	/// </summary>
	public static int UPD_UPGARDE;
	public static int SAVE_UPGARDE;
	public static int SAVE_GAME;
	/// <summary>
	/// Keeps the save indicator visible. It starts at 0.3 and the indicator hides once it drops
	/// below 0.2; at 60 fps that is six checks, about half a second.
	/// </summary>
	float SAVE_GAME_timer;
	public GameObject SAVE_OBJ;
	public GameObject SAVE_OBJ2;
	/// <summary>
	/// When 1 at Awake, all saved progress is overwritten with starting values before anything is
	/// loaded.
	/// </summary>
	public static int CLEAR_ALL = 0;
	public BloomAndLensFlares PC;
	public GameObject ANIMAL;

	/// <summary>
	/// Writes the live CarControllerV2 speed, engine and fuel upgrades under the keys of the
	/// selected car. It runs only through the SAVE_UPGARDE request, so an upgrade is lost if the
	/// scene ends before the next five-frame check.
	/// </summary>
	void SAVE_UPGRADES ()
	{
		if (Game.CAR_SELECT == 1) {
			PlayerPrefs.SetFloat ("CAR1_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR1_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR1_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 2) {
			PlayerPrefs.SetFloat ("CAR2_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR2_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR2_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 3) {
			PlayerPrefs.SetFloat ("CAR3_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR3_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR3_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 4) {
			PlayerPrefs.SetFloat ("CAR4_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR4_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR4_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 5) {
			PlayerPrefs.SetFloat ("CAR5_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR5_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR5_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 6) {
			PlayerPrefs.SetFloat ("CAR6_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR6_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR6_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 7) {
			PlayerPrefs.SetFloat ("CAR7_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR7_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR7_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 8) {
			PlayerPrefs.SetFloat ("CAR8_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR8_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR8_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 9) {
			PlayerPrefs.SetFloat ("CAR9_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR9_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR9_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 10) {
			PlayerPrefs.SetFloat ("CAR10_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR10_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR10_BENZIN", CarControllerV2.CAR_BENZIN);
		}

		if (Game.CAR_SELECT == 11) {
			PlayerPrefs.SetFloat ("CAR11_SPEED", CarControllerV2.CAR_SPEED);
			PlayerPrefs.SetFloat ("CAR11_ENGINE", CarControllerV2.CAR_ENGINE);
			PlayerPrefs.SetFloat ("CAR11_BENZIN", CarControllerV2.CAR_BENZIN);
		}
	}

	/// <summary>
	/// Reverse of SAVE_UPGRADES: copies the selected car's stored upgrades into CarControllerV2.
	/// PlayerPrefs returns 0 for a missing key, so a car with no saved entries gets zero speed,
	/// engine and fuel values.
	/// </summary>
	void UPDATE_UPGRADE ()
	{
		if (Game.CAR_SELECT == 1) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR1_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR1_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR1_ENGINE");
		}

		if (Game.CAR_SELECT == 2) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR2_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR2_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR2_ENGINE");
		}

		if (Game.CAR_SELECT == 3) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR3_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR3_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR3_ENGINE");
		}

		if (Game.CAR_SELECT == 4) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR4_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR4_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR4_ENGINE");
		}

		if (Game.CAR_SELECT == 5) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR5_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR5_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR5_ENGINE");
		}

		if (Game.CAR_SELECT == 6) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR6_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR6_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR6_ENGINE");
		}

		if (Game.CAR_SELECT == 7) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR7_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR7_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR7_ENGINE");
		}

		if (Game.CAR_SELECT == 8) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR8_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR8_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR8_ENGINE");
		}

		if (Game.CAR_SELECT == 9) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR9_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR9_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR9_ENGINE");
		}

		if (Game.CAR_SELECT == 10) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR10_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR10_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR10_ENGINE");
		}

		if (Game.CAR_SELECT == 11) {
			CarControllerV2.CAR_SPEED = PlayerPrefs.GetFloat ("CAR11_SPEED");
			CarControllerV2.CAR_BENZIN = PlayerPrefs.GetFloat ("CAR11_BENZIN");
			CarControllerV2.CAR_ENGINE = PlayerPrefs.GetFloat ("CAR11_ENGINE");
		}
	}

	void  Awake ()
	{
		// A TEXTURE_QUALITY value outside 0–2 leaves the quality level that was already active;
		// the same holds for DISTANCE_VIEW outside 0–3 and the tree distance.
		if (MAINMENU.TEXTURE_QUALITY == 0) {
			QualitySettings.currentLevel = QualityLevel.Simple;
		}
		
		if (MAINMENU.TEXTURE_QUALITY == 1) {
			QualitySettings.currentLevel = QualityLevel.Good;
		}
		
		if (MAINMENU.TEXTURE_QUALITY == 2) {
			QualitySettings.currentLevel = QualityLevel.Beautiful;
		}
		
		if (MAINMENU.DISTANCE_VIEW == 0) {
			Terrain.activeTerrain.treeDistance = 250f;
		}
		
		if (MAINMENU.DISTANCE_VIEW == 1) {
			Terrain.activeTerrain.treeDistance = 350f;
		}
		
		if (MAINMENU.DISTANCE_VIEW == 2) {
			Terrain.activeTerrain.treeDistance = 450f;
		}
		
		if (MAINMENU.DISTANCE_VIEW == 3) {
			Terrain.activeTerrain.treeDistance = 700f;
		}
		
		// With animals off the object is destroyed, not just hidden, so it cannot be reactivated
		// later in this scene.
		if (MAINMENU.ANIMALS_ACTIVE == 1) {
			ANIMAL.SetActive (true);
		} else {
			Destroy (ANIMAL);
		}
		
		if (MAINMENU.BLOOM_FX == 1) {
			PC.enabled = true;
		} else {
			PC.enabled = false;
		}
		
		// The reset must come before the loads below so that they read the fresh starting values.
		// Clearing CAR_SELECT here makes the fallback below choose car 1.
		if (CLEAR_ALL == 1) {
			CLEAR_ALL = 0;
			PlayerPrefs.SetInt ("FIRTS", 0);
			PlayerPrefs.SetInt ("CAR_SELECT", 0);
			RESET_DATA ();
		}
		
		// Static fields keep their values across scene loads, so pause and loading state carry
		// over from a restart unless they are cleared here.
		PAUSE_GAME = false;
		LOADING = 0;
		// GLASS is a shared material, so the clean texture is set explicitly instead of keeping
		// the dirty one from the last scene.
		GLASS.mainTexture = NORM_GLASS;
		Game.KK = PlayerPrefs.GetInt ("NN");
		CAR_SELECT = PlayerPrefs.GetInt ("CAR_SELECT");
		
		// GetInt returns 0 when nothing has been saved, so a fresh profile starts with car 1.
		if (CAR_SELECT == 0) {
			CAR_SELECT = 1;
		}
		
		// With no pending restore CamManager.CHANGE_CAR is set to 3; otherwise the saved pose is
		// loaded, CHANGE_CAR is set to 1, and NN is cleared so the restore happens only once.
		if (Game.KK == 0) {
			CamManager.CHANGE_CAR = 3;
		} else {
			CAR_X = PlayerPrefs.GetFloat ("X");
			CAR_Y = PlayerPrefs.GetFloat ("Y");
			CAR_Z = PlayerPrefs.GetFloat ("Z");
			CAR_ROT = PlayerPrefs.GetFloat ("ROT");
			CamManager.CHANGE_CAR = 1;
			PlayerPrefs.SetInt ("NN", 0);
			KK = 0;
		}
		
		CAR11_BUYED = PlayerPrefs.GetString ("CAR11");
		CAR10_BUYED = PlayerPrefs.GetString ("CAR10");
		CAR9_BUYED = PlayerPrefs.GetString ("CAR9");
		CAR8_BUYED = PlayerPrefs.GetString ("CAR8");
		CAR7_BUYED = PlayerPrefs.GetString ("CAR7");
		CAR6_BUYED = PlayerPrefs.GetString ("CAR6");
		CAR5_BUYED = PlayerPrefs.GetString ("CAR5");
		CAR4_BUYED = PlayerPrefs.GetString ("CAR4");
		CAR3_BUYED = PlayerPrefs.GetString ("CAR3");
		CAR2_BUYED = PlayerPrefs.GetString ("CAR2");
		CAR1_BUYED = PlayerPrefs.GetString ("CAR1");
		IN_GARAGE = 0;
		ORIENTAION_MODE = 0;
		CHECKPOINTS_MODES = 0;
		PEREVOZKA_MODE = 0;
		PARKOVKA_MODE = 0;
		// Shows the level panel briefly when the scene starts.
		SHOW_XP = 1;
		EYE_SCALE = 2f;
		EYE_SCALE_END = 2f;
		IN_GARAGE = 0;
		IN_GAS_STATION = 0;
		PLAYER_EYE = 100;
		PLAYER_MONEY = PlayerPrefs.GetInt ("PLAYER_MONEY");
		PLAYER_XP = PlayerPrefs.GetInt ("PLAYER_XP");
		PLAYER_LEVEL = PlayerPrefs.GetInt ("PLAYER_LEVEL");
		PLAYER_BENZIN = PlayerPrefs.GetInt ("PLAYER_BENZIN");
		WEATHER = PlayerPrefs.GetString ("PLAYER_WEATHER");
		TIME = PlayerPrefs.GetFloat ("PLAYER_TIME");
		
		if (Application.isEditor) {
			Application.targetFrameRate = -1;
		} else {
			Application.targetFrameRate = -1;
		}
		
		Application.backgroundLoadingPriority = ThreadPriority.Low;
		// Keeps the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// Must follow the CAR_SELECT fallback, or a fresh profile would look up car 0 and load
		// nothing.
		UPDATE_UPGRADE ();
		IN_GAS_STATION = 0;
	}

	void  OnGUI ()
	{
		if (Game.LOADING == 1) {
			SAVE_GAME = 1;
			GUI.skin = main;
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, "Box");
		}
	}

	/// <summary>
	/// Runs every frame. The clock, ground state, tutorial lock, rewards, fatigue and clicks are
	/// handled first; HUD, saving and state checks run only inside the five-frame block at the end.
	/// </summary>
	void Update(){
		// The clock runs one hour a minute of play and wraps at 24. Day is from after 7 to before 19.
		TIME += Time.deltaTime / 60;
		if (TIME >= 24f)
			TIME -= 24f;
		DAY = TIME > 7 & TIME < 19;
		NIGHT = !DAY;
		// While GROUND2 is false, GRAZZ_TIME drains at half of real time and the flag flips once
		// it drops under 0.2. From 1.0 that takes 0.8 / 0.5 = 1.6 s. The dirt textures below
		// follow this flag.
		if (!grazz_control.GROUND2) {
			grazz_control.GRAZZ_TIME -= Time.deltaTime / 2;
			if (grazz_control.GRAZZ_TIME < 0.2f)
				grazz_control.GROUND2 = true;
		}
		// Re-applied every frame while the tutorial is pending. Setting IN_GAS_STATION to 1 also
		// blocks the pause key and forces the first camera until the tutorial button clears it.
		if (MAINMENU.NEW_GAME_START==1) {
			TUT.SetActive(true);
			GUIS.SetActive(false);
			PEDALI.SetActive(false);
			MINIMAP.SetActive(false);
			IN_GAS_STATION=1;
			CarControllerV2.CAN_CONTROLS=1;
		}
		
		// Drift and jump rewards only accrue when all four mode flags are 0.
		if (Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES == 0 & Game.PEREVOZKA_MODE == 0 & Game.PARKOVKA_MODE == 0)
			DRIFT_JUMP ();

		EYE_CONTROL ();
		// Buttons are scene objects with colliders. A click counts on mouse release when camera
		// control is off, and only the first collider the main camera's ray hits is considered.
		if (Input.GetMouseButtonUp (0) & !ChangeCamera1.CAMERA_Control) {
			Ray rayZ = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (rayZ, out hit)) {
				// Refuel sets the tank to a flat 50 and charges 250 whatever the current fuel or
				// balance.
				if (hit.collider.gameObject == BENZIN_EMPTY_OK) {
					BENZIN_EMPTY.SetActive (false);
					GUIS.SetActive (true);
					PEDALI.SetActive (true);
					MINIMAP.SetActive (true);
					IN_GAS_STATION = 0;
					CarControllerV2.CAN_CONTROLS = 0;
					PLAYER_MONEY -= 250;
					PLAYER_BENZIN = 50;
				}
				// The tutorial button only responds while NEW_GAME_START is 1; clearing that flag
				// ends the per-frame lock above.
				if (MAINMENU.NEW_GAME_START==1 && hit.collider.gameObject == TUT_OK) {
					TUT.SetActive(false);
					MAINMENU.NEW_GAME_START=0;
					GUIS.SetActive (true);
					PEDALI.SetActive (true);
					MINIMAP.SetActive (true);
					IN_GAS_STATION = 0;
					CarControllerV2.CAN_CONTROLS = 0;
				}
			}
		}
		// Pause buttons use the same ray test as above. Raycasts do not depend on timeScale, so
		// they still work while time is frozen.
		if (Game.PAUSE_GAME) {
			Time.timeScale = 0f;
			if (Input.GetMouseButtonUp (0) & !ChangeCamera1.CAMERA_Control) {
				Ray rayZ = Camera.main.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (rayZ, out hit)) {
					if (hit.collider.gameObject == PAUSE_RETURN) {
						PAUSE_GUI.SetActive (false);
						GUIS.SetActive (true);
						PEDALI.SetActive (true);
						MINIMAP.SetActive (true);
						CarControllerV2.CAN_CONTROLS = 0;
						PAUSE_GAME = false;
					}

					if (Physics.Raycast (rayZ, out hit)) {
						// LOADING is raised before the reload so that OnGUI hides the scene during
						// the load; Awake in the reloaded scene lowers it.
						if (hit.collider.gameObject == PAUSE_RESTART) {
							Game.LOADING = 1;
							PAUSE_GUI.SetActive (false);
							GUIS.SetActive (true);
							PEDALI.SetActive (true);
							MINIMAP.SetActive (true);
							CarControllerV2.CAN_CONTROLS = 0;
							PAUSE_GAME = false;
							Application.LoadLevel (Application.loadedLevel);
						}

						if (Physics.Raycast (rayZ, out hit)) {
							if (hit.collider.gameObject == PAUSE_QUIT) {
								// Loads the first scene in the build list without saving here.
								Application.LoadLevel (0);
							}
						}
					}
				}
			}
		} else {
			// Time scale returns to 1 only when the full map is closed and the car is not jumping;
			// in those two states it keeps whatever another script set.
			if (!FULLMA.fullmap & CarControllerV2.JUMPING==0) Time.timeScale = 1f;
		}

		// Escape opens the pause menu only when no mode, garage or station state is active. The
		// key is read as held, so repeated frames simply set the same values again.
		if (Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES == 0)
			if (Game.PEREVOZKA_MODE == 0 & Game.IN_GARAGE == 0 & Game.IN_GAS_STATION == 0 & Game.PARKOVKA_MODE == 0)
				if (Input.GetKey (KeyCode.Escape)) {
					ChangeCamera1.CAMERA_Control = false;
					PAUSE_GUI.SetActive (true);
					GUIS.SetActive (false);
					PEDALI.SetActive (false);
					MINIMAP.SetActive (false);
					PAUSE_GAME = true;
					CarControllerV2.CAN_CONTROLS=1;
				}
		
		// Everything in this block runs on one frame in five. Each timer inside subtracts a single
		// frame's deltaTime per run, so its values count roughly five times slower than seconds.
		if (Time.frameCount % 5 == 0) {
			if(IN_GAS_STATION!=0)
			{
				SAVE_OBJ.SetActive(false);
				SAVE_OBJ2.SetActive(false);
			}
			if (SAVE_GAME_timer>0f)
			{
				SAVE_GAME_timer-=Time.deltaTime;
				if(SAVE_GAME_timer<0.2f)
				{
					SAVE_GAME_timer=0f;
					SAVE_OBJ.SetActive(false);
					SAVE_OBJ2.SetActive(false);
				}
			}
			
			// Writes the player values and car ownership strings, but not the per-car upgrades,
			// which are saved only through SAVE_UPGARDE.
			if (Game.SAVE_GAME == 1 ) {
				PlayerPrefs.SetFloat ("PLAYER_TIME",TIME);
				PlayerPrefs.SetInt ("PLAYER_XP", PLAYER_XP);
				PlayerPrefs.SetInt ("PLAYER_MONEY", PLAYER_MONEY);
				PlayerPrefs.SetInt ("PLAYER_LEVEL", PLAYER_LEVEL);
				PlayerPrefs.SetInt ("PLAYER_BENZIN", PLAYER_BENZIN);
				PlayerPrefs.SetString ("PLAYER_WEATHER", WEATHER);
				PlayerPrefs.SetString ("CAR1", CAR1_BUYED);
				PlayerPrefs.SetString ("CAR2", CAR2_BUYED);
				PlayerPrefs.SetString ("CAR3", CAR3_BUYED);
				PlayerPrefs.SetString ("CAR4", CAR4_BUYED);
				PlayerPrefs.SetString ("CAR5", CAR5_BUYED);
				PlayerPrefs.SetString ("CAR6", CAR6_BUYED);
				PlayerPrefs.SetString ("CAR7", CAR7_BUYED);
				PlayerPrefs.SetString ("CAR8", CAR8_BUYED);
				PlayerPrefs.SetString ("CAR9", CAR9_BUYED);
				PlayerPrefs.SetString ("CAR10", CAR10_BUYED);
				PlayerPrefs.SetString ("CAR11", CAR11_BUYED);
				
				SAVE_OBJ.SetActive(true);
				SAVE_OBJ2.SetActive(true);
				
				SAVE_GAME = 0;
				SAVE_GAME_timer=0.3f;
			}

			if (Game.SAVE_UPGARDE == 1) {
				SAVE_UPGRADES ();
				SAVE_UPGARDE = 0;
			}


			if (Game.UPD_UPGARDE == 1) {
				UPDATE_UPGRADE ();
				UPD_UPGARDE = 0;
			}

			// GLASS and WHEEL are shared materials, so switching their textures changes every
			// object that uses them.
			if(!grazz_control.GROUND2)
			{
				CAMERA_DIRT.SetActive(true);
				GLASS.mainTexture=DIRT_GLASS;
				WHEEL.mainTexture=DIRT_WHEEL;
			}else{
				CAMERA_DIRT.SetActive(false);
				GLASS.mainTexture=NORM_GLASS;
				WHEEL.mainTexture=NORM_WHEEL;
			}


			if (Game.IN_GARAGE == 0) {
				Game.CURRENT_CAR = Game.CAR_SELECT;
			}
			// In any blocking state camera control is turned off and only CAM1 renders. Turning
			// control off also lets EYE_CONTROL hide the overlay sprite pairs and the click
			// handlers above respond.
			if (Game.IN_GAS_STATION == 1 || Game.IN_GARAGE == 1 ||  Game.PAUSE_GAME || 
				PEREVOZKA_MODE1.PEREVOZKA_FALIED == 1 || PARKOVKA_CHECK.PARk_FAL == 1) {
					ChangeCamera1.CAMERA_Control = false;
					CAM1.GetComponent<Camera>().enabled = true;
					CAM2.GetComponent<Camera>().enabled = false;
					CAM3.GetComponent<Camera>().enabled = false;
					CAM4.GetComponent<Camera>().enabled = false;
					CAM5.GetComponent<Camera>().enabled = false;
					CAM6.GetComponent<Camera>().enabled = false;
					CAM7.GetComponent<Camera>().enabled = false;
					CAM8.GetComponent<Camera>().enabled = false;
					CAM9.GetComponent<Camera>().enabled = false;
					CAM10.GetComponent<Camera>().enabled = false;
					CAM11.GetComponent<Camera>().enabled = false;
			}
			
			// At 100 XP the level rises by one and what was over 100 is kept; the rest is capped at
			// 100, the maximum shown in the "/100" label. Between the five-frame checks XP can
			// briefly exceed 100.
			if (Game.PLAYER_XP >= 100) {
				// Example: 130 XP becomes level +1 and 30 XP; 250 XP becomes level +1 and 150,
				// which the next check caps to 100. The level-up also requests a save.
				PLAYER_LEVEL += 1;
				PLAYER_XP -= 100;
				SHOW_XP = 1;
				SAVE_GAME = 1;
			}
			if (Game.PLAYER_XP > 100) {
				PLAYER_XP = 100;
			}

			// A value of 2 in a mode flag shows the XP panel once and returns the mode to idle.
			if (PARKOVKA_MODE == 2) {
				SHOW_XP = 1;
				PARKOVKA_MODE = 0;
			}

			if (ORIENTAION_MODE == 2) {
				SHOW_XP = 1;
				ORIENTAION_MODE = 0;
			}
			
			if (CHECKPOINTS_MODES == 2) {
				SHOW_XP = 1;
				CHECKPOINTS_MODES = 0;
			}
			
			if (PEREVOZKA_MODE == 2) {
				SHOW_XP = 1;
				PEREVOZKA_MODE = 0;
			}
			
			// This checks GAS_TRIGGER.in_station, not IN_GAS_STATION, so the warning sound and
			// screen repeat on every check until fuel reaches 1 or the car is inside a station.
			if (PLAYER_BENZIN < 1 & GAS_TRIGGER.in_station == 0) {
				AudioSource.PlayClipAtPoint (DANGER_SND, new Vector3 (Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
				BENZIN_EMPTY.SetActive (true);
				GUIS.SetActive (false);
				PEDALI.SetActive (false);
				MINIMAP.SetActive (false);
				CarControllerV2.CAN_CONTROLS = 1;
				IN_GAS_STATION = 1;
			}
			
			// A running mode or a station stay keeps the XP panel hidden and cancels any pending
			// timed show.
			if (ORIENTAION_MODE == 1) {
				SHOW_XP_time = 0f;
				SHOW_XP = 0;
				PLAYER_XP_OBJ2.SetActive (false);
			}
			
			if (PARKOVKA_MODE == 1) {
				SHOW_XP_time = 0f;
				SHOW_XP = 0;
				PLAYER_XP_OBJ2.SetActive (false);
			}
			
			if (CHECKPOINTS_MODES == 1) {
				SHOW_XP_time = 0f;
				SHOW_XP = 0;
				PLAYER_XP_OBJ2.SetActive (false);
			}
			
			if (PEREVOZKA_MODE == 1) {
				SHOW_XP_time = 0f;
				SHOW_XP = 0;
				PLAYER_XP_OBJ2.SetActive (false);
			}
			
			if (GAS_TRIGGER.in_station == 1) {
				SHOW_XP_time = 0f;
				SHOW_XP = 0;
				PLAYER_XP_OBJ2.SetActive (false);
			}
			
			// The panel hides once the countdown drops below 0.1. From 0.2 at 60 fps that is six
			// checks, about 30 frames.
			if (SHOW_XP_time > 0f) {
				SHOW_XP_time -= Time.deltaTime;
				if (SHOW_XP_time < 0.1f) {
					SHOW_XP_time = 0f;
					PLAYER_XP_OBJ2.SetActive (false);
				}
			}
			
			// The level cap of 25 is applied here only, when a panel show is requested.
			if (SHOW_XP == 1) {
				if (PLAYER_LEVEL > 25) {
					PLAYER_LEVEL = 25;
				}
				SHOW_XP = 0;
				PLAYER_XP_OBJ2.SetActive (true);
				SHOW_XP_time = 0.2f;
			}
			
			PLAYER_XP_OBJ.GetComponent<TextMesh> ().text = "LEVEL: " + PLAYER_LEVEL + " ( " + PLAYER_XP + "/100 )";
			
			MONEY_PLAYER_OBJ.GetComponent<TextMesh> ().text = string.Empty + PLAYER_MONEY + " $";
			// Zero or negative money is shown in red; positive money in yellow-green.
			if (PLAYER_MONEY > 0) {
				MONEY_PLAYER_OBJ.GetComponent<TextMesh> ().color = new Color (0.9f, 1f, 0f);
			} else {
				MONEY_PLAYER_OBJ.GetComponent<TextMesh> ().color = new Color (1f, 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Runs every frame. PLAYER_EYE falls on a 6 s step, and below 21 it drives a repeating fade
	/// and scale cycle over the overlay sprites timed by EYE__TIRED_time. At 21 or above everything
	/// is reset to transparent with scale 2.
	/// </summary>
	private void EYE_CONTROL ()
	{
		// The ten paired sprite sets follow camera control: hidden when it is off, shown when it
		// is on. EYE_TIRED_OBJ and EYE_TIRED_OBJ2 follow PLAYER_EYE instead.
		if (!ChangeCamera1.CAMERA_Control) {
			EYE_TIRED_OBJ3.SetActive(false);
			EYE_TIRED_OBJ4.SetActive(false);
			EYE2_TIRED_OBJ3.SetActive(false);
			EYE2_TIRED_OBJ4.SetActive(false);
			EYE3_TIRED_OBJ3.SetActive(false);
			EYE3_TIRED_OBJ4.SetActive(false);
			EYE4_TIRED_OBJ3.SetActive(false);
			EYE4_TIRED_OBJ4.SetActive(false);
			EYE5_TIRED_OBJ3.SetActive(false);
			EYE5_TIRED_OBJ4.SetActive(false);
			EYE6_TIRED_OBJ3.SetActive(false);
			EYE6_TIRED_OBJ4.SetActive(false);
			EYE7_TIRED_OBJ3.SetActive(false);
			EYE7_TIRED_OBJ4.SetActive(false);
			EYE8_TIRED_OBJ3.SetActive(false);
			EYE8_TIRED_OBJ4.SetActive(false);
			EYE9_TIRED_OBJ3.SetActive(false);
			EYE9_TIRED_OBJ4.SetActive(false);
			EYE10_TIRED_OBJ3.SetActive(false);
			EYE10_TIRED_OBJ4.SetActive(false);
		} else {
			EYE2_TIRED_OBJ3.SetActive(true);
			EYE2_TIRED_OBJ4.SetActive(true);
			EYE3_TIRED_OBJ3.SetActive(true);
			EYE3_TIRED_OBJ4.SetActive(true);
			EYE4_TIRED_OBJ3.SetActive(true);
			EYE4_TIRED_OBJ4.SetActive(true);
			EYE5_TIRED_OBJ3.SetActive(true);
			EYE5_TIRED_OBJ4.SetActive(true);
			EYE6_TIRED_OBJ3.SetActive(true);
			EYE6_TIRED_OBJ4.SetActive(true);
			EYE7_TIRED_OBJ3.SetActive(true);
			EYE7_TIRED_OBJ4.SetActive(true);
			EYE8_TIRED_OBJ3.SetActive(true);
			EYE8_TIRED_OBJ4.SetActive(true);
			EYE9_TIRED_OBJ3.SetActive(true);
			EYE9_TIRED_OBJ4.SetActive(true);
			EYE10_TIRED_OBJ3.SetActive(true);
			EYE10_TIRED_OBJ4.SetActive(true);
			EYE_TIRED_OBJ3.SetActive(true);
			EYE_TIRED_OBJ4.SetActive(true);
		}
		// In the negative phase the scale eases down toward EYE_SCALE_END at one unit per second.
		// Going from 2 to 1.8 takes 0.2 s, and the step stops once the end value is passed.
		if (EYE_TIRED_OBJ.activeInHierarchy & EYE__TIRED_time < 0f) {

			if (EYE_TIRED_OBJ.GetComponent<Transform> ().localScale.y > 1f) {
				EYE_TIRED_OBJ.GetComponent<Transform> ().localScale = new Vector3 (2f, EYE_SCALE, 1f);
				EYE_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE2_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE3_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE4_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE5_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE6_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE7_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE8_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE9_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE10_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);

				if (EYE_SCALE > EYE_SCALE_END) {
					EYE_SCALE -= Time.deltaTime;
				}
			}
		}
		
		if (PLAYER_EYE < 21) {
			EYE_TIRED_OBJ.SetActive(true);
			EYE_TIRED_OBJ2.SetActive(true);
			
			// Inside a station the cycle timer is pinned at 0. The increment below then makes it
			// slightly positive, so the overlay fades out and stays clear.
			if (IN_GAS_STATION==1) {
				EYE__TIRED_time=0;
			}
			
			// Fade-in runs only in the negative phase, at one alpha unit per second up to 1, so it
			// reaches full within the 4.9 s phase.
			if (EYE__TIRED_time < 0f & alp<1f) {
				alp += Time.deltaTime;
				EYE_TIRED_OBJ2.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE_TIRED_OBJ.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE2_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE2_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE3_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE3_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE4_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE4_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE5_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE5_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE6_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE6_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE7_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE7_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE8_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE8_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE9_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE9_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE10_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE10_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

			}
			// Fade-out runs only in the positive phase, lowering alpha at the same rate until it
			// is no longer above 0.
			if (EYE__TIRED_time > 0f & alp>0f) {
				alp -= Time.deltaTime;
				EYE_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				EYE2_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE2_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE3_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE3_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE4_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE4_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);

				EYE5_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE5_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE6_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE6_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE7_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE7_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE8_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE8_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE9_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE9_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE10_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE10_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
				EYE_TIRED_OBJ2.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp / 2);
				EYE_TIRED_OBJ.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, alp);
				
			}
			EYE__TIRED_time += Time.deltaTime;
			
			// In the positive phase the scale grows back at one unit per second until it reaches
			// 2.
			if (EYE__TIRED_time > 0 && EYE_SCALE<2) {
				EYE_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE2_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE3_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE4_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE5_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE6_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE7_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE8_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE9_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE10_TIRED_OBJ3.GetComponent<Transform> ().localScale = new Vector3(2f, EYE_SCALE, 1f);
				EYE_TIRED_OBJ.GetComponent<Transform>().localScale= new Vector3 (2f, EYE_SCALE, 1f);
				EYE_SCALE += Time.deltaTime;
			}
			
			// Each new cycle lowers the end scale by 0.2 while it is above 1: 2, 1.8, 1.6, 1.4,
			// 1.2, then about 1 after five cycles. Random.Range(1, 4) yields 1, 2 or 3, so two
			// cycles in three play one of the two sounds.
			if (EYE__TIRED_time > 20.8f) {
				RND = UnityEngine.Random.Range (1, 4);
				if (EYE_SCALE_END > 1f) {
					EYE_SCALE_END = EYE_SCALE_END - 0.2f;
				}
				
				if (RND == 2) {
					AudioSource.PlayClipAtPoint (EYE_TIRED_SND, new Vector3 (Camera1.transform.position.x, Camera1.transform.position.y, Camera1.transform.position.z));
				}
				
				if (RND == 3) {
					AudioSource.PlayClipAtPoint (EYE_TIRED_SND2, new Vector3 (Camera1.transform.position.x, Camera1.transform.position.y, Camera1.transform.position.z));
				}
				
				EYE_TIRED_OBJ.SetActive (true);
				EYE__TIRED_time = -4.9f;
			}
		} else {
			EYE_TIRED_OBJ.SetActive (false);
			EYE_TIRED_OBJ2.SetActive (false);

			EYE_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE2_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE2_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE3_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE3_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE4_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE4_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE5_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE5_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE6_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE6_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE7_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE7_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE8_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE8_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE9_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE9_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			
			EYE10_TIRED_OBJ4.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE10_TIRED_OBJ3.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);

			EYE_TIRED_OBJ2.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			EYE_TIRED_OBJ.GetComponent<SpriteRenderer> ().color = new Color (0f, 0f, 0f, 0f);
			alp=0;
			EYE_SCALE = 2f;
			EYE_SCALE_END = 2f;
		}
		
		EYE_time += Time.deltaTime;
		
		// The counter never goes below 0, and EYE_time keeps running whether or not the overlay is
		// active.
		if (EYE_time > 6f & PLAYER_EYE > 0) {
			PLAYER_EYE--;
			EYE_time = 0f;
		}
	}

	/// <summary>
	/// Accrues drift and jump rewards while CarControllerV2 reports each state, shows the running
	/// totals on their panels and pays them into PLAYER_XP and PLAYER_MONEY when the state ends.
	/// Each panel hides once its timer decays below 0.05.
	/// </summary>
	private void DRIFT_JUMP ()
	{
		// The panel closes only after the decaying timer drops under 0.05. Closing it requests the
		// XP panel and zeroes the accumulators.
		if (drift_time < 0.05f & DRIFT_GUI.activeInHierarchy) {
			DRIFT_GUI.SetActive (false);
			SHOW_XP = 1;
			drift_money = 0f;
			drift_xp = 0f;
			drift_time = 0f;
		}
		
		// Rewards accrue only after 0.2 s of drifting, at 7 $ and 4 xp per second. A 3 s drift
		// gives 2.8 × 7 = 19.6, shown as 19 $, and 11.2, shown as 11 xp.
		if (CarControllerV2.DRIFTING == 1) {
			PLAYER_XP_OBJ2.SetActive (false);
			SHOW_XP = 0;
			SHOW_XP_time = 0f;
			drift_time += Time.deltaTime;
			
			if (drift_time > 0.2f) {
				drift_money += Time.deltaTime * 7f;
				drift_xp += Time.deltaTime * 4f;
				DRIFT_GUI.SetActive (true);
				DRIFT_TEXT1.GetComponent<TextMesh> ().text = "+ " + (int)drift_money + " $";
				DRIFT_TEXT2.GetComponent<TextMesh> ().text = "+ " + (int)drift_xp + " xp";
				drift_prize = 1;
			}
		} else {
			// Payment happens on the first frame without drifting, and drift_prize stops it from
			// being added again. XP can pass 100 here until the next five-frame check.
			if (drift_prize == 1) {
				PLAYER_XP += (int)drift_xp;
				PLAYER_MONEY += (int)drift_money;
				drift_prize = 0;
			}
			
			// The timer decays at twice real speed, so after a 3 s drift the panel stays up for
			// about (3 − 0.05) / 2 ≈ 1.5 s.
			if (drift_time > 0) {
				drift_time -= Time.deltaTime * 2f;
			}
		}

		if (jump_time < 0.05f & jump_GUI.activeInHierarchy) {

			{
				jump_GUI.SetActive (false);
				SHOW_XP = 1;
				jump_money = 0f;
				jump_xp = 0f;
				jump_time = 0f;
			}
		}

		// Jumps pay after 0.1 s in the air at 15 $ and 6 xp per second. A 1 s jump gives 0.9 × 15
		// = 13.5, paid as 13 $, and 5.4, paid as 5 xp.
		if (CarControllerV2.JUMPING == 1) {
						PLAYER_XP_OBJ2.SetActive (false);
						SHOW_XP = 0;
						SHOW_XP_time = 0f;
						jump_time += Time.deltaTime;

						if (jump_time > 0.1f) {
								jump_money += Time.deltaTime * 15f;
								jump_xp += Time.deltaTime * 6f;
								jump_GUI.SetActive (true);
								jump_TEXT1.GetComponent<TextMesh> ().text = "+ " + (int)jump_money + " $";
								jump_TEXT2.GetComponent<TextMesh> ().text = "+ " + (int)jump_xp + " xp";
								jump_prize = 1;
						}
				} else {
						if (jump_prize == 1) {
								PLAYER_XP += (int)jump_xp;
								PLAYER_MONEY += (int)jump_money;
								jump_prize = 0;
						}
			
						if (jump_time > 0) { 
								jump_time -= Time.deltaTime * 2f;
						}
				}
	}

	/// <summary>
	/// Writes the starting profile to PlayerPrefs: 2000 money, level 1, 0 XP, 100 fuel, hour 8, car
	/// 1 owned, the same base upgrades for all eleven cars, and progress keys 1–25 of the four mode
	/// families set to 0. It is called only from Awake when CLEAR_ALL is 1.
	/// </summary>
	private void RESET_DATA ()
	{
		// FIRTS is set to 0 right after it is read, so the block below runs on every call.
		FIRTS = PlayerPrefs.GetInt ("FIRTS");
		FIRTS = 0;

		if (FIRTS == 0) {
			PlayerPrefs.SetInt ("PLAYER_MONEY", 2000);
			PlayerPrefs.SetInt ("PLAYER_XP", 0);
			PlayerPrefs.SetInt ("PLAYER_LEVEL", 1);
			PlayerPrefs.SetInt ("PLAYER_BENZIN", 100);
			PlayerPrefs.SetString ("PLAYER_WEATHER", "CLEAR");
			// Hour 8 falls inside the 7–19 daytime window of Update, so a reset profile starts in
			// daylight.
			PlayerPrefs.SetFloat ("PLAYER_TIME", 8f);
			PlayerPrefs.SetString ("CAR1", "UAZ 3153 BUYED");
			PlayerPrefs.SetString ("CAR2", "UAZ 452 NOT BUYED");
			PlayerPrefs.SetString ("CAR3", "UAZ 451DM NOT BUYED");
			PlayerPrefs.SetString ("CAR4", "UAZ 3162T NOT BUYED");
			PlayerPrefs.SetString ("CAR5", "UAZ 302 NOT BUYED");
			PlayerPrefs.SetString ("CAR6", "UAZ 451 NOT BUYED");
			PlayerPrefs.SetString ("CAR7", "UAZ 2360 NOT BUYED");
			PlayerPrefs.SetString ("CAR8", "UAZ 3160 NOT BUYED");
			PlayerPrefs.SetString ("CAR9", "UAZ 460B NOT BUYED");
			PlayerPrefs.SetString ("CAR10", "UAZ 2970 NOT BUYED");
			PlayerPrefs.SetString ("CAR11", "UAZ 3907 NOT BUYED");
			// Each car starts with speed 40, engine 200 and fuel 4. UPDATE_UPGRADE loads these
			// values into CarControllerV2 for the selected car.
			PlayerPrefs.SetFloat ("CAR1_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR2_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR3_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR4_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR5_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR6_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR7_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR8_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR9_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR10_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR11_SPEED", 40f);
			PlayerPrefs.SetFloat ("CAR1_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR2_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR3_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR4_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR5_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR6_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR7_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR8_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR9_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR10_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR11_ENGINE", 200f);
			PlayerPrefs.SetFloat ("CAR1_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR2_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR3_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR4_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR5_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR6_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR7_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR8_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR9_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR10_BENZIN", 4f);
			PlayerPrefs.SetFloat ("CAR11_BENZIN", 4f);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE1", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE2", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE3", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE4", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE5", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE6", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE7", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE8", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE9", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE10", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE11", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE12", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE13", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE14", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE15", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE16", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE17", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE18", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE19", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE20", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE21", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE22", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE23", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE24", 0);
			PlayerPrefs.SetInt ("PEREVOZKA_RACE25", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE1", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE2", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE3", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE4", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE5", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE6", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE7", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE8", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE9", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE10", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE11", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE12", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE13", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE14", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE15", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE16", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE17", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE18", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE19", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE20", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE21", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE22", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE23", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE24", 0);
			PlayerPrefs.SetInt ("PARKOVKA_RACE25", 0);
			PlayerPrefs.SetInt ("CHECK_RACE1", 0);
			PlayerPrefs.SetInt ("CHECK_RACE2", 0);
			PlayerPrefs.SetInt ("CHECK_RACE3", 0);
			PlayerPrefs.SetInt ("CHECK_RACE4", 0);
			PlayerPrefs.SetInt ("CHECK_RACE5", 0);
			PlayerPrefs.SetInt ("CHECK_RACE6", 0);
			PlayerPrefs.SetInt ("CHECK_RACE7", 0);
			PlayerPrefs.SetInt ("CHECK_RACE8", 0);
			PlayerPrefs.SetInt ("CHECK_RACE9", 0);
			PlayerPrefs.SetInt ("CHECK_RACE10", 0);
			PlayerPrefs.SetInt ("CHECK_RACE11", 0);
			PlayerPrefs.SetInt ("CHECK_RACE12", 0);
			PlayerPrefs.SetInt ("CHECK_RACE13", 0);
			PlayerPrefs.SetInt ("CHECK_RACE14", 0);
			PlayerPrefs.SetInt ("CHECK_RACE15", 0);
			PlayerPrefs.SetInt ("CHECK_RACE16", 0);
			PlayerPrefs.SetInt ("CHECK_RACE17", 0);
			PlayerPrefs.SetInt ("CHECK_RACE18", 0);
			PlayerPrefs.SetInt ("CHECK_RACE19", 0);
			PlayerPrefs.SetInt ("CHECK_RACE20", 0);
			PlayerPrefs.SetInt ("CHECK_RACE21", 0);
			PlayerPrefs.SetInt ("CHECK_RACE22", 0);
			PlayerPrefs.SetInt ("CHECK_RACE23", 0);
			PlayerPrefs.SetInt ("CHECK_RACE24", 0);
			PlayerPrefs.SetInt ("CHECK_RACE25", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE1", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE2", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE3", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE4", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE5", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE6", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE7", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE8", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE9", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE10", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE11", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE12", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE13", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE14", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE15", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE16", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE17", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE18", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE19", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE20", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE21", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE22", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE23", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE24", 0);
			PlayerPrefs.SetInt ("ORIENT_RACE25", 0);
			// Marks the reset as done; this method itself ignores the value on its next call.
			PlayerPrefs.SetInt ("FIRTS", 1);
		}
	}
	
}
