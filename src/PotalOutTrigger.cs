/*
 * On a Player-tagged entry while CameraFollow is disabled, moves PlayerMove.mainCam to the
 * player's child at index 3 and turns following back on; if following is already on, it does
 * nothing.
 */
using UnityEngine;

public class PotalOutTrigger : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player") == true)
        {
            if(other.GetComponent<PlayerMove>().mainCam.GetComponent<CameraFollow>().enabled==true)
            {
                return;
            }
            other.GetComponent<PlayerMove>().mainCam.transform.position = other.transform.GetChild(3).transform.position;
            other.GetComponent<PlayerMove>().mainCam.GetComponent<CameraFollow>().enabled = true;
        }
    }
}
