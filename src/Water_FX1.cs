/*
 * Keeps the static GROUND2 flag false while a Player-tagged collider stays in this trigger, and
 * true after Start and once it exits.
 */
using UnityEngine;

public class Water_FX1 : MonoBehaviour
{
    public static bool GROUND2;
    // Use this for initialization
    void Start()
    {
        GROUND2 = true;
    }

    void OnTriggerStay(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            GROUND2 = false;
        }
    }

    void OnTriggerExit(Collider car)
    {
        if (car.gameObject.tag == "Player")
        {
            GROUND2 = true;
        }
    }
}
