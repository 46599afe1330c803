using UnityEngine;

/// <summary>
/// A cargo run on its start marker. RACE holds the checkpoints and the cargo; the run ends when every
/// checkpoint has been passed, and fails when gruz_check reports the cargo on the ground.
/// </summary>
public class PEREVOZKA_MODE1 : MonoBehaviour {

	public string RACE_NAME;
	public GameObject RACE;
	public int CHECKPOINTS;
	public int PRIZE1ST;
	public static int CHECKPOINTS_CURRENT;
	public static int PEREVOZKA_FALIED;
	private int in_race;

	void Start ()
	{
		if (PlayerPrefs.GetInt(RACE_NAME) == 1)
		{
			Destroy (RACE);
			Destroy (gameObject);
		}
		else
		{
			RACE.SetActive(false);
		}
	}

	void OnTriggerStay(Collider car2)
	{
		if (car2.gameObject.tag == "Player" & CarControllerV2.Speed < 3 & Game.IN_GAS_STATION == 0 & Game.ORIENTAION_MODE == 0 & Game.CHECKPOINTS_MODES == 0 & Game.PEREVOZKA_MODE == 0 & Game.PARKOVKA_MODE == 0)
		{
			Game.PEREVOZKA_MODE = 1;
			CHECKPOINTS_CURRENT = 0;
			PEREVOZKA_FALIED = 0;
			in_race = 1;
			RACE.SetActive(true);
		}
	}

	void LateUpdate ()
	{
		if (in_race == 1 & Game.PEREVOZKA_MODE == 1)
		{
			if (CHECKPOINTS_CURRENT >= CHECKPOINTS)
			{
				in_race = 0;
				Game.PLAYER_MONEY = Game.PLAYER_MONEY + PRIZE1ST;
				Game.PLAYER_XP = Game.PLAYER_XP + Random.Range(50,80);
				PlayerPrefs.SetInt(RACE_NAME,1);
				Game.SAVE_GAME = 1;
				Game.PEREVOZKA_MODE = 2;
				Destroy (RACE);
				Destroy (gameObject);
				return;
			}

			// The checkpoints passed have switched themselves off, so a failed run restarts the level.
			if (PEREVOZKA_FALIED == 1)
			{
				in_race = 0;
				Game.PEREVOZKA_MODE = 0;
				PEREVOZKA_FALIED = 0;
				Game.LOADING = 1;
				Application.LoadLevel (Application.loadedLevel);
			}
		}
	}
}
