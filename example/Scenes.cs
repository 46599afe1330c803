// Builds the two levels in code as Unity's scenes would hold them: scene 0 the menu, scene 1 the
// world. Each script's object fields are filled with objects named after the fields, carrying the
// components that the scripts look up on them; windows, maps and overlays start hidden.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Scenes
{
	/// <summary>
	/// Each name here must match a script's field name exactly, as the set compares names case by
	/// case. Fill gives each such part a TextMesh, which is what Host.Show prints for every shown
	/// object.
	/// </summary>
	static readonly HashSet<string> TEXTS = new HashSet<string> { "MONEY", "BENZIN", "PRICE", "MOENy", "COST_NAME", "SPEED_TEXT", "ENGINE_TEXT", "BENZIN_TEZT", "MONEY_PLAYER_OBJ", "PLAYER_XP_OBJ", "jump_TEXT1", "jump_TEXT2", "DRIFT_TEXT1", "DRIFT_TEXT2", "FINISH_PRIZE", "FINISH_XP", "PRIZE1_TEXT", "NEED_CAR_TEXT", "NEED_LEVEL_TEXT", "QUALITY_TEXT", "DISTANCE_TEXT", "ANIMALS_TEXT", "BLOOM_TEXT" };
	/// <summary>
	/// A part named here becomes a one-unit trigger and joins clickable, which Host.Click requires:
	/// it refuses objects with no collider or not shown.
	/// </summary>
	static readonly HashSet<string> BUTTONS = new HashSet<string> { "TUT_OK", "BENZIN_EMPTY_OK", "PAUSE_RETURN", "PAUSE_RESTART", "PAUSE_QUIT", "FILL", "QUIT", "SLEEP", "START", "FINISH_OKAY", "FALIED_OK", "BUY_BUTTOn", "UPGRADE_BUTTOn", "SELECT_CURRENT", "LEFT", "RIGHT", "SPEED_UPGARDE", "ENGINE_UPGARDE", "BENZIN_UPGARDE", "MAP2", "but1", "NEW_GAME", "CONTINUE", "QUALITY", "DISTANCE", "ANIMALS", "BLOOM" };
	/// <summary>
	/// Fill also treats any field whose name starts with EYE as a sprite, so those names need no
	/// entry here.
	/// </summary>
	static readonly HashSet<string> SPRITES = new HashSet<string> { "SPEED_UPGARDE", "ENGINE_UPGARDE", "BENZIN_UPGARDE", "BUY_BUTTOn", "COST", "QUIT" };
	/// <summary>
	/// Hiding runs after parenting in Fill, so children placed under these parts by PARENTS are
	/// hidden with them.
	/// </summary>
	static readonly HashSet<string> HIDDEN = new HashSet<string> { "TUT", "BENZIN_EMPTY", "PAUSE_GUI", "jump_GUI", "DRIFT_GUI", "SAVE_OBJ", "SAVE_OBJ2", "CAMERA_DIRT", "WINDOW", "UPGRADE_win", "WINDOW_FINISH", "FALIED_WIN", "MAP", "PLAYER_XP_OBJ2", "THUNDER", "RAINBOW", "light" };
	/// <summary>
	/// These parts get the owning class name in front, so GAS_TRIGGER's QUIT becomes
	/// GAS_TRIGGER.QUIT and does not clash with another script's QUIT under Host.Find, which
	/// returns the first match. A light field becomes OWNER.light, which ends in .light as
	/// Host.Show's lights list expects.
	/// </summary>
	static readonly HashSet<string> OWNED_NAMES = new HashSet<string> { "QUIT", "WINDOW", "PRICE", "light" };
	/// <summary>
	/// Child field name to parent field name. A pair applies only when both parts were made in the
	/// same Fill call; otherwise the child stays under that call's home.
	/// </summary>
	static readonly Dictionary<string, string> PARENTS = new Dictionary<string, string> {
		{ "TUT_OK", "TUT" }, { "BENZIN_EMPTY_OK", "BENZIN_EMPTY" }, { "PAUSE_RETURN", "PAUSE_GUI" }, { "PAUSE_RESTART", "PAUSE_GUI" },
		{ "PAUSE_QUIT", "PAUSE_GUI" }, { "jump_TEXT1", "jump_GUI" }, { "jump_TEXT2", "jump_GUI" }, { "DRIFT_TEXT1", "DRIFT_GUI" },
		{ "DRIFT_TEXT2", "DRIFT_GUI" }, { "MONEY_PLAYER_OBJ", "GUIS" }, { "PLAYER_XP_OBJ", "GUIS" }, { "MONEY", "WINDOW" },
		{ "BENZIN", "WINDOW" }, { "PRICE", "WINDOW" }, { "FILL", "WINDOW" }, { "QUIT", "WINDOW" }, { "SLEEP", "WINDOW" },
		{ "BUY_BUTTOn", "WINDOW" }, { "UPGRADE_BUTTOn", "WINDOW" }, { "SELECT_CURRENT", "WINDOW" }, { "MOENy", "WINDOW" },
		{ "LEFT", "WINDOW" }, { "RIGHT", "WINDOW" }, { "COST", "WINDOW" }, { "CURRENT", "WINDOW" }, { "UPGRADE_win", "WINDOW" },
		{ "COST_NAME", "COST" }, { "SPEED_UPGARDE", "UPGRADE_win" }, { "ENGINE_UPGARDE", "UPGRADE_win" },
		{ "BENZIN_UPGARDE", "UPGRADE_win" }, { "SPEED_TEXT", "UPGRADE_win" }, { "ENGINE_TEXT", "UPGRADE_win" },
		{ "BENZIN_TEZT", "UPGRADE_win" }, { "NEED_CAR_TEXT", "WINDOW" }, { "NEED_LEVEL_TEXT", "WINDOW" }, { "PRIZE1_TEXT", "WINDOW" },
		{ "START", "WINDOW" }, { "FINISH_PRIZE", "WINDOW_FINISH" }, { "FINISH_XP", "WINDOW_FINISH" }, { "FINISH_OKAY", "WINDOW_FINISH" },
		{ "FALIED_OK", "FALIED_WIN" }, { "MAP2", "MAP" }
	};

	/// <summary>
	/// Host.Show lists the members that are active in the hierarchy; Build empties the set for each
	/// level.
	/// </summary>
	public readonly HashSet<GameObject> clickable = new HashSet<GameObject> ();
	/// <summary>
	/// A GameObject field with one of these names receives this object instead of a new part. An
	/// entry only affects Fill calls made after it is added, so CAM1 is set before Game is filled.
	/// </summary>
	readonly Dictionary<string, GameObject> shared = new Dictionary<string, GameObject> ();
	GameObject ui;
	GameObject mainCamera;

	/// <summary>
	/// Engine calls this through Engine.BuildLevel, which Host sets, whenever a level loads.
	/// </summary>
	public void Build (int level)
	{
		clickable.Clear ();
		shared.Clear ();
		// UI parts are made under this root at y = 1000, well above the world's zones near y = 1.
		ui = Make ("UI", new Vector3 (0f, 1000f, 0f));
		// Car views are made with their Camera disabled, so Camera.main, the first enabled
		// MainCamera, stays this one and MAINMENU's rays start from here.
		mainCamera = Make ("MAIN_CAMERA", new Vector3 (0f, 5f, -10f), "MainCamera");
		mainCamera.AddComponent<Camera> ();
		// Level 0 gives the menu; any other number builds the world.
		if (level == 0)
			Fill (mainCamera.AddComponent<MAINMENU> (), ui);
		else
			World ();
	}

	void World ()
	{
		// A solid slab whose top face is at y = 0: a centre of -0.5 plus half its height of 1.
		Zone (Make ("TERRAIN", new Vector3 (0f, -0.5f, 0f), "Terrain"), new Vector3 (5000f, 1f, 5000f), false).AddComponent<Terrain> ();
		mainCamera.AddComponent<SmoothFollow> ();
		mainCamera.AddComponent<MouseOrbit> ();
		mainCamera.AddComponent<BloomAndLensFlares> ();
		mainCamera.AddComponent<MotionBlur> ();
		CamManager cams = mainCamera.AddComponent<CamManager> ();
		Weather_Control weather = Make ("WEATHER", Vector3.zero).AddComponent<Weather_Control> ();
		// Car k's view gets PCSCPIRT(k+1), so this field, number 1, is the main camera's and car
		// 11's is PCSCPIRT12.
		weather.PCSCPIRT1 = mainCamera.AddComponent<CameraFilterPack_AAA_WaterDrop> ();
		ChangeCamera1 change = Make ("CHANGE_CAMERA", Vector3.zero).AddComponent<ChangeCamera1> ();
		change.camera = mainCamera.GetComponent<Camera> ();
		// CAM2 to CAM11 are the car views added below; car1's view gets no shared name.
		shared["CAM1"] = shared["CAMERA_MAIN"] = mainCamera;

		// All eleven cars start at the same spot, tagged Player; Host.Goto moves the first one
		// that is active.
		for (int k = 1; k <= 11; k++) {
			GameObject car = Make ("car" + k, new Vector3 (0f, 1f, 0f), "Player");
			car.AddComponent<Rigidbody> ();
			car.AddComponent<Collider> ().size = new Vector3 (2f, 2f, 4f);
			car.AddComponent<CarControllerV2> ();
			// The prefix names car3's dirt parts car3.NAME, keeping the eleven cars' parts
			// distinct.
			Fill (car.AddComponent<DIRTS1> (), car, car.name + ".");
			GameObject view = Make (car.name + ".CAMERA", Vector3.zero, "MainCamera", car);
			view.AddComponent<Camera> ().enabled = false;
			Set (weather, "PCSCPIRT" + (k + 1), view.AddComponent<CameraFilterPack_AAA_WaterDrop> ());
			Set (change, "Camera" + k, view);
			Set (cams, "car" + k, car.transform);
			Set (cams, "car" + k + "_obj", car);
			if (k > 1)
				shared["CAM" + k] = view;
			// Cars 2 and 3 get one wiper, the others two, so car 5 has CAR5_WIPERS1 and
			// CAR5_WIPERS2; Weather_Control needs a field for each name.
			for (int w = 1; w <= (k == 2 || k == 3 ? 1 : 2); w++) {
				GameObject wiper = Make ("CAR" + k + "_WIPERS" + w, Vector3.zero, null, car);
				wiper.AddComponent<Animator> ().enabled = false;
				wiper.AddComponent<AudioSource> ().mute = true;
				Set (weather, wiper.name, wiper);
			}
		}

		Game game = Make ("GAME", Vector3.zero).AddComponent<Game> ();
		game.PC = mainCamera.GetComponent<BloomAndLensFlares> ();
		Fill (game, ui);
		// Shared only after Game is filled, so the weather, change-camera and later scripts get
		// Game's own objects for these names.
		shared["GUI"] = game.GUIS;
		shared["PEDALI"] = game.PEDALI;
		shared["MINIMAP"] = game.MINIMAP;
		// A second Fill on the same script only fills fields still null, so the Camera fields set
		// in the loop are kept.
		Fill (change, game.GUIS);
		Fill (weather, ui);
		// Fill makes bare parts, so the components that Weather_Control looks up on them are added
		// here.
		weather.SKY.AddComponent<TOD_Weather> ();
		weather.THUNDER.AddComponent<Light> ();
		weather.AMBIENT_SOUND_RAIN.AddComponent<AudioSource> ().volume = 0f;
		weather.RAIN_FX.AddComponent<ParticleEmitter> ();
		weather.RAIN_FX2.AddComponent<ParticleEmitter> ();
		GameObject map = Button (Make ("FULLMA", Vector3.zero, null, game.MINIMAP));
		Fill (map.AddComponent<FULLMA> (), ui);
		Fill (Make ("DIRT_CAR", Vector3.zero).AddComponent<DIRT_CAR> (), ui);

		// Zone with one size gives a trigger 10 wide, 4 high and 10 deep.
		GARAGE_MODE garage = Zone (Make ("GARAGE", new Vector3 (100f, 1f, 0f)), 10f).AddComponent<GARAGE_MODE> ();
		garage.CAM = mainCamera.GetComponent<Camera> ();
		Fill (garage, ui);
		Fill (Zone (Make ("GAS_STATION", new Vector3 (0f, 1f, 100f)), 10f).AddComponent<GAS_TRIGGER> (), ui);
		Fill (Zone (Make ("REST_STOP", new Vector3 (-100f, 1f, 0f)), 10f).AddComponent<SLEEP_TRIGGER> (), ui);
		Fill (Make ("PARKOVKA", Vector3.zero).AddComponent<PARKOVKA_MODE> (), ui);
		Parking (1, new Vector3 (0f, 1f, -100f), 0, 1, "UAZ 3153 BUYED", 500);
		Parking (2, new Vector3 (50f, 1f, -100f), 90, 5, "UAZ 452 BUYED", 1000);

		Zone (Make ("GRASS", new Vector3 (200f, 1f, 0f)), 10f).AddComponent<grazz_control> ();
		Zone (Make ("WATER", new Vector3 (200f, 1f, 100f)), 10f).AddComponent<Water_FX> ();
		Zone (Make ("WATER1", new Vector3 (200f, 1f, -100f)), 10f).AddComponent<Water_FX1> ();
		Fill (Zone (Make ("STREET_LIGHT", new Vector3 (-100f, 1f, 100f)), 2f).AddComponent<Street_light> (), null);
		Fill (Make ("CAMPFIRE", new Vector3 (-100f, 1f, -100f)).AddComponent<koster_control> (), null);
		Zone (Make ("PROP1", new Vector3 (300f, 1f, 0f)), 2f).AddComponent<DESTROY_1> ();
		Zone (Make ("PROP2", new Vector3 (300f, 1f, 50f)), 2f).AddComponent<DESTROY_2> ();
		Fill (Zone (Make ("PROP3", new Vector3 (300f, 1f, 100f)), 2f).AddComponent<DESTROY_3> (), null);
		Make ("TIMED", new Vector3 (400f, 1f, 400f)).AddComponent<destry> ().timer = 30f;
		Zone (Make ("RAMP", new Vector3 (0f, 1f, 300f)), 6f).AddComponent<sclow_mo> ().PCScript2 = mainCamera.GetComponent<MotionBlur> ();

		Course<ORIENTATION_MODE, checkpoint_add> ("ORIENT", "ORIENT_RACE1", new Vector3 (-300f, 1f, 0f));
		Course<CHECKPOINTS_MODE, checkpoint1_add> ("CHECK", "CHECK_RACE1", new Vector3 (-300f, 1f, 200f));
		GameObject race = Course<PEREVOZKA_MODE1, checkpoint_add2> ("CARGO", "PEREVOZKA_RACE1", new Vector3 (-300f, 1f, 400f));
		// Race is at the origin, so this local position is also the cargo's world position,
		// between the start marker and the first checkpoint at z = 450. It is solid, not a
		// trigger.
		GameObject load = Zone (Make ("GRUZ", new Vector3 (-300f, 1.5f, 408f), null, race), new Vector3 (1f, 1f, 1f), false);
		load.AddComponent<Rigidbody> ();
		load.AddComponent<gruz_check> ();
		Zone (Make ("ROCK", new Vector3 (-300f, 1f, 415f), "Terrain"), new Vector3 (4f, 2f, 2f), false);
	}

	/// <summary>A parking marker, its heading in degrees, with its course: a finish ahead and an obstacle beside the way.</summary>
	void Parking (int n, Vector3 at, int heading, int level, string car, int prize)
	{
		// Worked for parking 1 at z = -100: the finish sits at z = -130 and the obstacle at x =
		// 10, z = -115.
		GameObject marker = Zone (Make ("PARKOVKA_POINT" + n, at), 6f);
		marker.AddComponent<Renderer> ();
		GameObject race = Make ("PARKOVKA_RACE" + n, Vector3.zero);
		Zone (Make ("FINISH" + n, at + new Vector3 (0f, 0f, -30f), null, race), 6f).AddComponent<FINISH_PARKOVKA> ();
		Zone (Make ("OBSTACLE" + n, at + new Vector3 (10f, 0f, -15f), null, race), 4f).AddComponent<PARKOVKA_CHECK> ();
		// Switched off after its children exist, so they start hidden with it.
		race.SetActive (false);
		PARKOVKA_POINT point = marker.AddComponent<PARKOVKA_POINT> ();
		point.ICON = Make (marker.name + ".ICON", Vector3.zero, null, marker);
		point.ICON.AddComponent<Renderer> ();
		point.RACE_NAME = race.name;
		point.RACE = race;
		point.THIS = marker;
		point.ROT_Y = heading;
		point.NEED_LEVEL = level;
		point.NEED_CAR = car;
		point.PRIZE1ST = prize;
	}

	/// <summary>A course's start marker, named after its class, and its RACE holding two checkpoints.</summary>
	GameObject Course<T, C> (string prefix, string key, Vector3 at) where T : MonoBehaviour, new() where C : MonoBehaviour, new()
	{
		// The start marker is named after the class, such as ORIENTATION_MODE; for prefix CHECK at
		// z = 200 the checkpoints CHECK_CP1 and CHECK_CP2 sit at z = 250 and 300.
		T mode = Zone (Make (typeof(T).Name, at), 6f).AddComponent<T> ();
		GameObject race = Make (prefix + "_RACE", Vector3.zero);
		for (int i = 1; i <= 2; i++)
			Fill (Zone (Make (prefix + "_CP" + i, at + new Vector3 (0f, 0f, 50f * i), null, race), 6f).AddComponent<C> (), null);
		// T has no shared base beyond MonoBehaviour, so the fields are set by name; all three mode
		// classes declare RACE_NAME, RACE, CHECKPOINTS and PRIZE1ST. CHECKPOINTS of 2 matches the
		// two checkpoints made above.
		Set (mode, "RACE_NAME", key);
		Set (mode, "RACE", race);
		Set (mode, "CHECKPOINTS", 2);
		Set (mode, "PRIZE1ST", 300);
		return race;
	}

	/// <summary>
	/// Fills the script's empty object and asset fields. A part sits in the window that PARENTS names,
	/// else under home (the script's own object where home is null).
	/// </summary>
	void Fill (MonoBehaviour script, GameObject home, string prefix = "")
	{
		string owner = script.GetType ().Name;
		var made = new Dictionary<string, GameObject> ();
		// Only public instance fields; private and static fields are left alone.
		FieldInfo[] fields = script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance);
		foreach (FieldInfo field in fields) {
			// Values set before Fill, such as game.PC, survive.
			if (field.GetValue (script) != null)
				continue;
			string name = field.Name;
			// Asset fields get empty instances named after the field; fields of other types, such
			// as numbers or components, stay as they are.
			if (field.FieldType == typeof(AudioClip))
				field.SetValue (script, new AudioClip { name = name });
			else if (field.FieldType == typeof(Material))
				field.SetValue (script, new Material { name = name });
			else if (field.FieldType == typeof(Texture))
				field.SetValue (script, new Texture { name = name });
			else if (field.FieldType == typeof(GUISkin))
				field.SetValue (script, new GUISkin { name = name });
			else if (field.FieldType == typeof(GameObject) && shared.TryGetValue (name, out GameObject common))
				field.SetValue (script, common);
			else if (field.FieldType == typeof(GameObject)) {
				// The name is prefix, then the owner for OWNED_NAMES, then the field: car3. plus X
				// gives car3.X.
				GameObject part = Make (prefix + (OWNED_NAMES.Contains (name) ? owner + "." : "") + name, Vector3.zero, null, home ?? script.gameObject);
				if (TEXTS.Contains (name))
					part.AddComponent<TextMesh> ();
				if (SPRITES.Contains (name) || name.StartsWith ("EYE")) {
					part.AddComponent<SpriteRenderer> ();
					part.transform.localScale = new Vector3 (2f, 2f, 1f);
				}
				if (BUTTONS.Contains (name))
					Button (part);
				if (owner == "DIRTS1") {
					part.AddComponent<ParticleEmitter> ();
					part.AddComponent<AudioSource> ();
				}
				// Kept by field name for the second pass, which can only parent a child once its
				// window exists, whatever the field order.
				made[name] = part;
				field.SetValue (script, part);
			}
		}
		foreach (var part in made) {
			if (PARENTS.TryGetValue (part.Key, out string window) && made.ContainsKey (window))
				part.Value.transform.parent = made[window].transform;
			if (HIDDEN.Contains (part.Key))
				part.Value.SetActive (false);
		}
	}

	/// <summary>
	/// Type.GetField finds only public fields here; a name the target lacks yields null and
	/// SetValue then throws a NullReferenceException.
	/// </summary>
	static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field).SetValue (target, value);
	}

	/// <summary>
	/// With a parent the position is local to it.
	/// </summary>
	static GameObject Make (string name, Vector3 position, string tag = null, GameObject parent = null)
	{
		GameObject go = new GameObject (name);
		if (tag != null)
			go.tag = tag;
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		return go;
	}

	static GameObject Zone (GameObject go, float size)
	{
		return Zone (go, new Vector3 (size, 4f, size), true);
	}

	static GameObject Zone (GameObject go, Vector3 size, bool trigger)
	{
		Collider collider = go.AddComponent<Collider> ();
		collider.size = size;
		collider.isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// Host.Click needs both the collider and, for Show's list, membership in clickable.
	/// </summary>
	GameObject Button (GameObject go)
	{
		clickable.Add (go);
		return Zone (go, new Vector3 (1f, 1f, 1f), true);
	}
}
