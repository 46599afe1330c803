using UnityEngine;

public class Street_light : MonoBehaviour
{
    public GameObject light;

    /// <summary>
    /// knocked is 0 while the lamp stands and 1 once it has been hit.
    /// </summary>
    int knocked;

    int status;
    // Use this for initialization
    void Start()
    {
        status = 0;
        light.SetActive(false);
    }


    void OnTriggerEnter(Collider car2)
    {
        // The lamp gets a Rigidbody only on the first hit, so it falls over. After that, knocked
        // keeps it dark.
        if (car2.gameObject.tag == "Player" & knocked == 0)
        {
            light.SetActive(false);
            knocked = 1;
            gameObject.AddComponent("Rigidbody");
            gameObject.rigidbody.AddForce(Vector3.up * 10f);
            gameObject.GetComponent<Rigidbody>().mass = 250f;
            gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
            gameObject.GetComponent<Rigidbody>().collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
        }
    }

    void LateUpdate()
    {

        // The check runs only every 350th frame, so lights can switch up to 349 frames late.
        if (Time.frameCount % 350 == 0)
        {
            if (Game.TIME > 6 && Game.TIME < 19)
            {
                if (light.activeInHierarchy)
                {
                    light.SetActive(false);
                }
            }
            else
            {
                if (!light.activeInHierarchy & knocked == 0)
                {
                    light.SetActive(true);
                }
            }
        }

    }
}
