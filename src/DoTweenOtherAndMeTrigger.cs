/*
 * Starts the DOTweenAnimation on this object and each TargetList entry on start and enable, or,
 * with IsCollisionEvent set, only when a Player-tagged collider enters the trigger. Health.OnDie
 * calls rewind to return all those tweens to their start, and the handler is removed on destroy.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
public class DoTweenOtherAndMeTrigger : MonoBehaviour
{
    public bool IsCollisionEvent;
    public List<GameObject> TargetList = new List<GameObject>();
    
    /// <summary>
    /// Set on first enable so the OnDie subscription happens once despite repeated enabling.
    /// </summary>
    bool IsFirst;
    void Start()
    {

        if (!IsCollisionEvent)
        {
            GetComponent<DOTweenAnimation>().DOPlay();
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].GetComponent<DOTweenAnimation>().DOPlay();

            }
        }
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;


        if (!IsCollisionEvent)
        {
            GetComponent<DOTweenAnimation>().DOPlay();
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].GetComponent<DOTweenAnimation>().DOPlay();
            }
        }

    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    void OnTriggerEnter(Collider other)
    {
        // Without IsCollisionEvent the tweens were already started in Start/OnEnable, so trigger
        // entry does nothing.
        if (!IsCollisionEvent)
            return;
        if (other.tag == "Player")
        {
            GetComponent<DOTweenAnimation>().DOPlay();
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].GetComponent<DOTweenAnimation>().DOPlay();

            }
        }
    }

    public void rewind()
    {


        GetComponent<DOTweenAnimation>().DORewind();
        if (TargetList == null)
            return;

        for (int i = 0; i < TargetList.Count; i++)
        {
            TargetList[i].GetComponent<DOTweenAnimation>().DORewind();

        }
    }

}
