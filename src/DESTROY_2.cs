/*
 * On the first entry of a Player-tagged collider into its trigger, turns the object into a physics
 * body of mass 250 with a small upward push; knocked stops any repeat.
 */
using UnityEngine;

public class DESTROY_2 : MonoBehaviour {



private int knocked;



void OnTriggerEnter(Collider car2)
{
if 
  (
  car2.gameObject.tag == "Player"
  &  knocked == 0
  )

  
{  
knocked = 1;
gameObject.AddComponent("Rigidbody");
gameObject.rigidbody.AddForce(Vector3.up * 10);
   gameObject.GetComponent<Rigidbody>().mass = 250;
   gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
   gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
   
}

}
}
