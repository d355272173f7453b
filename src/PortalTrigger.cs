/*
 * Moves an entering Player-tagged object to TargetPosition and disables the CameraFollow component
 * on its PlayerMove.mainCam.
 */
using UnityEngine;

public class PortalTrigger : MonoBehaviour {

    public Transform TargetPosition;

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Player")==true)
        {
            other.transform.position = TargetPosition.position;
            other.GetComponent<PlayerMove>().mainCam.GetComponent<CameraFollow>().enabled = false;
        }
    }
}
