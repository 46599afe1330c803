// Stands in for the outside image effect BloomAndLensFlares; it is only switched on and off, and draws nothing.
using UnityEngine;

public class BloomAndLensFlares : MonoBehaviour
{
}
