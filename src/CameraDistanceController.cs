/*
 * On a Player-tagged entry, sets Cam's far clip plane to CamDistance plus the saved Camera
 * preference, which defaults to 0.
 */
using UnityEngine;

public class CameraDistanceController : MonoBehaviour {

    public Camera Cam;
    public float CamDistance = 200f;
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Cam.farClipPlane = CamDistance + PlayerPrefs.GetInt("Camera", 0);
        }
    }


}
