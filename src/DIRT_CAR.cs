/*
 * Every 40th frame, sets the car material's texture to DIRT when grazz_control.GROUND2 is false
 * and to NORM when it is true.
 */
using UnityEngine;

public class DIRT_CAR : MonoBehaviour {


public Material CAR;

public Texture DIRT;
public Texture NORM;

void Awake () 
{
CAR.mainTexture = NORM;

}

void LateUpdate () 
{


if (Time.frameCount % 40 == 0)
{

	
if (grazz_control.GROUND2 == false)
{
CAR.mainTexture = DIRT;




}



if (grazz_control.GROUND2 == true)
{
CAR.mainTexture = NORM;

}





}
}
}
