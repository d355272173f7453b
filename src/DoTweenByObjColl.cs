/*
 * Plays this object's DOTweenAnimation when it collides with an object tagged Tag. rewind,
 * subscribed to Health.OnDie, returns the tween to its start.
 */
using UnityEngine;
using DG.Tweening;

public class DoTweenByObjColl : MonoBehaviour
{
    public string Tag;
    /// <summary>
    /// Keeps OnEnable from subscribing rewind to Health.OnDie more than once.
    /// </summary>
    bool IsFirst = false;

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == Tag)
        {
            GetComponent<DOTweenAnimation>().DOPlay();
        }
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    public void rewind()
    {
        GetComponent<DOTweenAnimation>().DORewind();
    }
}
