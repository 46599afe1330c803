// Stands in for the outside camera script MouseOrbit; the scripts only look it up, so it does nothing.
using UnityEngine;

public class MouseOrbit : MonoBehaviour
{
}
