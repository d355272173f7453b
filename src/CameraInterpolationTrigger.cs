/*
 * Adds the saved Camera preference to the main camera's far clip plane each time a Player-tagged
 * object enters.
 */
using UnityEngine;

public class CameraInterpolationTrigger : MonoBehaviour {

    public GameObject MainCamera;
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag=="Player")
        {
            // The addition accumulates: with a saved value of 50, two entries raise the plane by
            // 100.
            MainCamera.GetComponent<Camera>().farClipPlane += PlayerPrefs.GetInt("Camera", 0);
        }
    }
}
