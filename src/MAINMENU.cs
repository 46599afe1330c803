using UnityEngine;

/// <summary>
/// The main menu, level 0. NEW GAME and CONTINUE load the world; each setting button steps its value
/// through the ones that Game.Awake handles. The statics outlive the menu and are read by Game.
/// </summary>
public class MAINMENU : MonoBehaviour {

	public static int TEXTURE_QUALITY;
	public static int DISTANCE_VIEW;
	public static int ANIMALS_ACTIVE;
	public static int BLOOM_FX;
	public static int NEW_GAME_START;

	public GameObject NEW_GAME;
	public GameObject CONTINUE;
	public GameObject QUALITY;
	public GameObject DISTANCE;
	public GameObject ANIMALS;
	public GameObject BLOOM;
	public GameObject QUALITY_TEXT;
	public GameObject DISTANCE_TEXT;
	public GameObject ANIMALS_TEXT;
	public GameObject BLOOM_TEXT;
	private RaycastHit hit;

	void Update ()
	{
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit))
			{
				// Where no game was ever set up, CONTINUE starts a new one.
				if (hit.collider.gameObject == NEW_GAME | (hit.collider.gameObject == CONTINUE & PlayerPrefs.GetInt("FIRTS") != 1))
				{
					Game.CLEAR_ALL = 1;
					NEW_GAME_START = 1;
					Application.LoadLevel(1);
				}
				else if (hit.collider.gameObject == CONTINUE)
				{
					Application.LoadLevel(1);
				}

				if (hit.collider.gameObject == QUALITY)
				{
					TEXTURE_QUALITY = (TEXTURE_QUALITY + 1) % 3;
				}
				if (hit.collider.gameObject == DISTANCE)
				{
					DISTANCE_VIEW = (DISTANCE_VIEW + 1) % 4;
				}
				if (hit.collider.gameObject == ANIMALS)
				{
					ANIMALS_ACTIVE = 1 - ANIMALS_ACTIVE;
				}
				if (hit.collider.gameObject == BLOOM)
				{
					BLOOM_FX = 1 - BLOOM_FX;
				}
			}
		}

		QUALITY_TEXT.GetComponent<TextMesh>().text = "QUALITY: " + new string[] {"SIMPLE", "GOOD", "BEAUTIFUL"}[TEXTURE_QUALITY];
		DISTANCE_TEXT.GetComponent<TextMesh>().text = "TREE DISTANCE: " + new int[] {250, 350, 450, 700}[DISTANCE_VIEW];
		ANIMALS_TEXT.GetComponent<TextMesh>().text = "ANIMALS: " + (ANIMALS_ACTIVE == 1 ? "ON" : "OFF");
		BLOOM_TEXT.GetComponent<TextMesh>().text = "BLOOM: " + (BLOOM_FX == 1 ? "ON" : "OFF");
	}
}
