// Stands in for the outside image effect CameraFilterPack_AAA_WaterDrop (drops on the screen); it is
// only switched on and off, and draws nothing.
using UnityEngine;

public class CameraFilterPack_AAA_WaterDrop : MonoBehaviour
{
}
