using UnityEngine;

public class DESTROY_3 : MonoBehaviour {


public AudioClip WOOD;
private int knocked;


void Start () {
	
}

/// <summary>
/// Unlike the other prop scripts, this one only breaks loose above a speed of 20 and plays a wood
/// sound; slower contact leaves knocked at 0 so it can still break later.
/// </summary>
void OnTriggerEnter(Collider car2)
{
if 
  (
  car2.gameObject.tag == "Player"
  &  knocked == 0
  
  &  CarControllerV2.Speed > 20
  ) 
  
{  
knocked = 1;
gameObject.AddComponent("Rigidbody");

   gameObject.GetComponent<Rigidbody>().mass = 50;
   gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Extrapolate;
   gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
   
   // The clip is played at the main camera so its volume does not fade with distance from the
   // prop.
   AudioSource.PlayClipAtPoint (WOOD, new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y,Camera.main.transform.position.z));

}

}
}
