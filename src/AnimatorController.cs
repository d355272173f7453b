/*
 * Deactivates the object assigned to OffObject whenever animatorOff is called.
 */
using UnityEngine;

public class AnimatorController : MonoBehaviour
{
    public GameObject OffObject;

    public void animatorOff()
    {
        OffObject.SetActive(false);
    }

}
