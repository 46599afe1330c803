/*
 * Keeps the static GROUND flag false while a Player-tagged collider stays in this trigger, and
 * true after Start and once it exits.
 */
using UnityEngine;

public class Water_FX : MonoBehaviour
{
    public static bool GROUND;
    // Use this for initialization
    void Start()
    {
        GROUND = true;
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            GROUND = false;
        }
    }

    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            GROUND = true;
        }
    }
}
