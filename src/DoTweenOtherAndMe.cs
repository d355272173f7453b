/*
 * Plays the DOTweenAnimation on this object and on every TargetList entry together: at start and
 * enable, or, with IsCollisionEvent set, only when a Player-tagged object collides. Health.OnDie
 * calls rewind, which sets all those tweens back to their start, and the handler is removed on
 * destroy.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections.Generic;
public class DoTweenOtherAndMe : MonoBehaviour
{
    public bool IsCollisionEvent;
    public List<GameObject> TargetList = new List<GameObject>();
    
    /// <summary>
    /// Stays true after the first enable, so re-enabling never adds rewind to OnDie a second time.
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
      

        // OnEnable runs before Start on first activation, so the tweens get DOPlay twice then;
        // later re-enables replay them.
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
        Debug.Log("die");
    }

    void OnCollisionEnter(Collision input)
    {
        // In collision mode only Player contact starts the tweens.
        if (!IsCollisionEvent)
            return;
        if (input.transform.tag == "Player")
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
