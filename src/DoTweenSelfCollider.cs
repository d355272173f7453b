/*
 * Plays this object's DOTweenAnimation either at once, on Start and on each OnEnable, when
 * IsCollisionEvent is false, or on a collision with a Player-tagged object when it is true.
 * rewind, subscribed to Health.OnDie, returns the tween to its start.
 */
using UnityEngine;
using DG.Tweening;

public class DoTweenSelfCollider : MonoBehaviour
{
    public bool IsCollisionEvent;
    bool IsFirst = false;
    void Start()
    {
        //충돌 이벤트가 아니면 바로 실행
        if (!IsCollisionEvent)
        {
            // On first activation OnEnable has already called DOPlay before Start runs, so play is
            // requested twice.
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
        if (!IsCollisionEvent)
        {
            GetComponent<DOTweenAnimation>().DOPlay();
        }
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    void OnCollisionEnter(Collision input)
    {
        if (!IsCollisionEvent)
            return;

        // The tag is read from the transform of the object that was hit. Trigger contacts do not
        // reach this path.
        if (input.transform.tag == "Player")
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
