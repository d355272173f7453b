/*
 * When a Player-tagged collider enters this trigger, it plays the DOTweenAnimation on every object
 * in TargetList. rewind, subscribed to Health.OnDie, rewinds each of them. Every target needs a
 * DOTweenAnimation component.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DoTweenToOtherObject : MonoBehaviour
{
    bool IsFirst = false;
    public List<GameObject> TargetList = new List<GameObject>();

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }
    void OnTriggerEnter(Collider input)
    {
        if (input.CompareTag("Player"))
        {
            Debug.Log("enter");
            // Each entry fires every time the Player enters, so tweens already playing are asked
            // to play again.
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].GetComponent<DOTweenAnimation>().DOPlay();
            }
        }
    }
    public void rewind()
    {
        // An unset list is skipped. An empty list simply runs no iterations.
        if (TargetList == null)
            return;

        for (int i = 0; i < TargetList.Count; i++)
        {
            TargetList[i].GetComponent<DOTweenAnimation>().DORewind();
        }
    }
    void OnDestroy()
    {
        Health.OnDie -= rewind;
        Debug.Log("die");
    }
}
