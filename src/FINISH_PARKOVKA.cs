/*
 * Sets PARKOVKA_MODE.FINISH_LINE to 1 when the player enters in parking mode while
 * PARKOVKA_MODE.FALIED is 0.
 */
using UnityEngine;

public class FINISH_PARKOVKA : MonoBehaviour {

	
	
	
void OnTriggerEnter(Collider car2)
{
if 
  (
  car2.gameObject.tag == "Player"
 
  &  Game.PARKOVKA_MODE == 1
  &  PARKOVKA_MODE.FALIED == 0
  )
  
 
  {
PARKOVKA_MODE.FINISH_LINE = 1;
  }

  
}
}
