using UnityEngine;

public class PARKOVKA_CHECK : MonoBehaviour {

	public static int PARk_FAL;

/// <summary>
/// An obstacle of the parking course: touching it fails the attempt unless the finish was reached.
/// </summary>
void OnTriggerEnter(Collider car2)
{
if 
  (
  car2.gameObject.tag == "Player"
 
  &  Game.PARKOVKA_MODE == 1
  &  PARKOVKA_MODE.FINISH_LINE == 0
  &  PARKOVKA_MODE.FALIED == 0
  )
  
 
  {
PARk_FAL = 1;
PARKOVKA_MODE.FALIED = 1;
  }

  
}
}
