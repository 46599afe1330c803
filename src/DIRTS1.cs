/*
 * Drives wheel dust, dirt and water particle emitters and their sounds from the car's speed, its
 * reversing state and static ground flags in grazz_control, Water_FX and Water_FX1. Dirt and
 * ground effects are refreshed only every 28th frame, and that same pass switches every water
 * emitter off. The water checks after it run every frame and switch one water set back on above
 * speed 9. The set chosen follows ChangeCamera1.CAMERA_Control: the _1 objects for the main view,
 * the _2 objects for the in-car view.
 */
using UnityEngine;

public class DIRTS1 : MonoBehaviour {

public GameObject GROUND_WHEEL1_1;
public GameObject GROUND_WHEEL2_1;

public GameObject DIRT_WHEEL1_1;
public GameObject DIRT_WHEEL1_2;
public GameObject DIRT_WHEEL2_1;
public GameObject DIRT_WHEEL2_2;

public GameObject WATER_WHEEL1_1;
public GameObject WATER_WHEEL2_1;

public GameObject WATER_WHEEL1_2;
public GameObject WATER_WHEEL2_2;

private int LL;


/// <summary>
/// Puts this object's own Rigidbody to sleep at load, so the object needs a Rigidbody component.
/// </summary>
void Awake () 
{
gameObject.rigidbody.Sleep();
}




void LateUpdate () {





// frameCount % 28 == 0 holds on frames 28, 56, 84 and so on, so this block refreshes once every 28
// frames.
if (Time.frameCount % 28 == 0)

{	



if (grazz_control.GROUND2 == false)
{





// Dirt needs all three conditions: speed over 5, driving forward and GRAZZ_TIME above 4.8. For
// example, speed 12 with GRAZZ_TIME 4.0 turns dirt off.
if 
  (
  CarControllerV2.Speed > 5
  &  CarControllerV2.reversing == false 
  &  grazz_control.GRAZZ_TIME > 4.8
  ) 
  

{
DIRT_WHEEL1_1.GetComponent<ParticleEmitter>().emit = true;
DIRT_WHEEL1_2.GetComponent<ParticleEmitter>().emit = true;

DIRT_WHEEL2_1.GetComponent<ParticleEmitter>().emit = true;
DIRT_WHEEL2_2.GetComponent<ParticleEmitter>().emit = true;


// Dirt replaces the ground effect, so the ground sound and ground emitters are stopped.
GROUND_WHEEL1_1.GetComponent<AudioSource>().mute = true;

GROUND_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
GROUND_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;

}

else
  
{

DIRT_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
DIRT_WHEEL2_2.GetComponent<ParticleEmitter>().emit = false;

DIRT_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
DIRT_WHEEL1_2.GetComponent<ParticleEmitter>().emit = false;



}





}








if (grazz_control.GROUND2 == true)
{
DIRT_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
DIRT_WHEEL1_2.GetComponent<ParticleEmitter>().emit = false;

DIRT_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
DIRT_WHEEL2_2.GetComponent<ParticleEmitter>().emit = false;




}




if (Water_FX.GROUND == true
& grazz_control.GROUND2 == true)


 
{


// Ground dust and its sound need a higher speed than dirt: over 15.
if 
  (
  CarControllerV2.Speed > 15
  &  CarControllerV2.reversing == false 
  ) 
  

{


GROUND_WHEEL1_1.GetComponent<ParticleEmitter>().emit = true;
GROUND_WHEEL2_1.GetComponent<ParticleEmitter>().emit = true;


GROUND_WHEEL1_1.GetComponent<AudioSource>().mute = false;


}
  
else
  
{

GROUND_WHEEL1_1.GetComponent<AudioSource>().mute = true;


GROUND_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
GROUND_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;

}






}






if (Water_FX.GROUND == false)
{
GROUND_WHEEL1_1.GetComponent<AudioSource>().mute = true;

GROUND_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
GROUND_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
}





if (Water_FX.GROUND == true)
{
WATER_WHEEL1_2.GetComponent<AudioSource>().mute = true;
}


// Cleared on every refresh pass; the checks below can switch one set back on within the same
// LateUpdate.
WATER_WHEEL1_2.GetComponent<ParticleEmitter>().emit = false;
WATER_WHEEL2_2.GetComponent<ParticleEmitter>().emit = false;





WATER_WHEEL1_1.GetComponent<AudioSource>().mute = true;

WATER_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
WATER_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;



}




// Runs every frame, outside the 28-frame block, so ground dust stops without waiting for the next
// refresh whenever Water_FX1.GROUND2 is false.
if (Water_FX1.GROUND2 == false)
	
{
GROUND_WHEEL1_1.GetComponent<AudioSource>().mute = true;

GROUND_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
GROUND_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
}




// With the main view active, the _1 water set and its sound follow the speed, on above 9 when not
// reversing.
if (Water_FX.GROUND == false
 & ChangeCamera1.CAMERA_Control == false)
{

 
if 
  (
  CarControllerV2.Speed > 9
  &  CarControllerV2.reversing == false 
  ) 
  
{
WATER_WHEEL1_1.GetComponent<AudioSource>().mute = false;




WATER_WHEEL1_1.GetComponent<ParticleEmitter>().emit = true;
WATER_WHEEL2_1.GetComponent<ParticleEmitter>().emit = true;

}
else



{	
WATER_WHEEL1_1.GetComponent<AudioSource>().mute = true;


WATER_WHEEL1_1.GetComponent<ParticleEmitter>().emit = false;
WATER_WHEEL2_1.GetComponent<ParticleEmitter>().emit = false;
	
	
}







}

// Same speed rule, but in the in-car view the _2 set is driven instead, and the _1 set is left as
// the refresh pass set it.
if (Water_FX.GROUND == false
 & ChangeCamera1.CAMERA_Control == true)


{
if 
  (
  CarControllerV2.Speed > 9
  &  CarControllerV2.reversing == false 
  ) 
  
{
WATER_WHEEL1_2.GetComponent<AudioSource>().mute = false;
WATER_WHEEL1_2.GetComponent<ParticleEmitter>().emit = true;
WATER_WHEEL2_2.GetComponent<ParticleEmitter>().emit = true;

}
else


{	
WATER_WHEEL1_2.GetComponent<AudioSource>().mute = true;
WATER_WHEEL1_2.GetComponent<ParticleEmitter>().emit = false;
WATER_WHEEL2_2.GetComponent<ParticleEmitter>().emit = false;	
	
	
}




	
}




}
}
