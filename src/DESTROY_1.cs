using UnityEngine;

/// <summary>
/// Knocks a prop loose the first time the player enters its trigger by giving it a Rigidbody at
/// runtime.
/// </summary>
public class DESTROY_1 : MonoBehaviour {



private int knocked;


void Start () {
	
}

void OnTriggerEnter(Collider car2)
{
  // knocked latches to 1 so a second entry cannot add another Rigidbody to the same object.
  if 
  (
  car2.gameObject.tag == "Player"
  &  knocked == 0
  ) 
 
{
knocked = 1;
gameObject.AddComponent("Rigidbody");
// AddForce uses the default Force mode, so 10 upward on a mass of 50 is only a small nudge.
gameObject.rigidbody.AddForce(Vector3.up * 10);
   gameObject.GetComponent<Rigidbody>().mass = 50;
   gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
   gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
   
}


}
}
