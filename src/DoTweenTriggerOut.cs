/*
 * Plays this object's DOTweenAnimation when the Player leaves it, either through collision exit or
 * trigger exit. The tween is rewound on Health.OnDie and whenever the component is disabled.
 */
using UnityEngine;
using DG.Tweening;

public class DoTweenTriggerOut : MonoBehaviour
{
    bool IsFirst = false;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    /// <summary>
    /// Rewinding here means the tween starts from its beginning again after re-enabling, not from
    /// where it stopped.
    /// </summary>
    void OnDisable()
    {
        rewind();
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    void OnCollisionExit(Collision input)
    {

        // Collision exit checks the tag on the transform of the departing object. Trigger exit
        // below checks the collider's own tag.
        if (input.transform.tag == "Player")
        {
            GetComponent<DOTweenAnimation>().DOPlay();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            GetComponent<DOTweenAnimation>().DOPlay();
        }
    }
    /// <summary>
    /// 제거
    /// </summary>
    public void rewind()
    {
        GetComponent<DOTweenAnimation>().DORewind();
    }
}
