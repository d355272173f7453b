/*
 * Turns off CameraFollow on the Player's Health.MainCamera once a Player-tagged collider enters
 * this trigger.
 */
using UnityEngine;

public class DisableCameraFollowTrigger : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            other.GetComponent<Health>().MainCamera.GetComponent<CameraFollow>().enabled = false;
        }
    }
}
