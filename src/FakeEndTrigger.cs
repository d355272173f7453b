/*
 * When a collider named exactly "Player" enters, it hides its Health MobileCanvas and stops the
 * Main Camera's CameraFollow.
 */
using UnityEngine;

public class FakeEndTrigger : MonoBehaviour
{
    void OnTriggerEnter(Collider input)
    {
        if (input.name == "Player")
        {
            input.GetComponent<Health>().MobileCanvas.GetComponent<Canvas>().enabled = false;
            GameObject.Find("Main Camera").GetComponent<CameraFollow>().enabled = false;
        }
    }
}
