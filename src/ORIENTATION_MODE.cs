using UnityEngine;

/// <summary>
/// An orientation course on its start marker: the run starts when the player stops inside the
/// marker, and ends when every checkpoint of RACE has been passed. checkpoint_add counts them.
/// </summary>
public class ORIENTATION_MODE : MonoBehaviour {

	public string RACE_NAME;
	public GameObject RACE;
	public int CHECKPOINTS;
	public int PRIZE1ST;
	public static int CHECKPOINTS_CURRENT;
	private int in_race;

	void Start ()
	{
		// A saved value of 1 means this course was already completed.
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
			Game.ORIENTAION_MODE = 1;
			CHECKPOINTS_CURRENT = 0;
			in_race = 1;
			RACE.SetActive(true);
		}
	}

	void LateUpdate ()
	{
		// The prize is paid as PARKOVKA_MODE pays it: XP from 50 to 79.
		if (in_race == 1 & Game.ORIENTAION_MODE == 1 & CHECKPOINTS_CURRENT >= CHECKPOINTS)
		{
			in_race = 0;
			Game.PLAYER_MONEY = Game.PLAYER_MONEY + PRIZE1ST;
			Game.PLAYER_XP = Game.PLAYER_XP + Random.Range(50,80);
			PlayerPrefs.SetInt(RACE_NAME,1);
			Game.SAVE_GAME = 1;
			Game.ORIENTAION_MODE = 2;
			Destroy (RACE);
			Destroy (gameObject);
		}
	}
}
