// Stands in for the outside image effect MotionBlur; it is only switched on and off, and draws nothing.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
}
