/*
 * Pauses the tween animation of an object tagged NPC when it enters this trigger.
 */
using UnityEngine;
using DG.Tweening;

public class KineticTriggerForNotPlayer : MonoBehaviour
{
    Vector3 InitTransform;
    Quaternion InitRotation;
    public bool InitKinematic;
    Transform InitParent;
    bool IsFirst = false;
    // Start is called before the first frame update
    void Start()
    {
    }

  

    
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "NPC")
        {
            // The null check skips NPCs that have no DOTweenAnimation component.
            if (other.GetComponent<DOTweenAnimation>() != null)
            {
                other.GetComponent<DOTweenAnimation>().DOPause();
            }

        }


    }
}
