/*
 * Lets an external caller hold this object's DOTweenAnimation still for a while. delayTween starts
 * the pausetween coroutine, which pauses the tween, waits DelayAmount seconds, then plays it
 * again. The IsDie flag blocks that cycle. rewind (on Health.OnDie) and OnDisable set it: they
 * also pause and rewind the tween and stop the coroutine. OnEnable and atFirstStart clear it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;//for DoTween, include it you're using DoTween;//This allows us to use Lamba Expressions
public class DoTweenLoopDelay : MonoBehaviour
{
    public Vector3 RotateDirection;
    public float DurationAmount;
    public float DelayAmount;
    public int LoopTimes;
    public float FirstDelay;
    bool IsFirst = false;
    Quaternion OriginRotation;
    public bool IsYoyo;
    bool IsDie = false;
    /// <summary>
    /// 스타트
    /// </summary>
    void Start()
    {
        // Read once in Start. OnDisable writes it back so the object returns to this rotation each
        // time it is disabled.
        OriginRotation = transform.localRotation;
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            
            Health.OnDie += rewind;
        }
        IsFirst = true;
        IsDie = false;
    }
    void OnDisable()
    {
        transform.localRotation = OriginRotation;
        GetComponent<DOTweenAnimation>().DOPause();
        GetComponent<DOTweenAnimation>().DORewind();
        IsDie = true;
        // The coroutine was started by its string name, so it must be stopped by that same name.
        StopCoroutine("pausetween");
    }
    /// <summary>
    /// 애니메이션 시작
    /// </summary>
    public void doTweenStart()
    {
    }

    /// <summary>
    /// 제거
    /// </summary>
    public void rewind()
    {
        GetComponent<DOTweenAnimation>().DOPause();
        GetComponent<DOTweenAnimation>().DORewind();
        // Setting IsDie also makes a pausetween already past its wait skip the replay.
        IsDie = true;
        StopCoroutine("pausetween");
    }
    public void debugM()
    {
      
    }
    public void atFirstStart()
    {
        IsDie = false;
    }
    /// <summary>
    /// 딜레이 시작
    /// </summary>
    public void delayTween()
    {
        // A coroutine cannot be started on an inactive object, so the request is dropped instead.
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        // After a death or disable, no new pause cycle starts until OnEnable or atFirstStart
        // clears IsDie.
        if (!IsDie)
        {
            StartCoroutine("pausetween");
        }
    }
    IEnumerator pausetween()
    {
        if(IsDie)
        {
            yield break;         
        }

        if (!IsDie)
        {
            this.GetComponent<DOTweenAnimation>().DOPause();
        }
        yield return new WaitForSeconds(DelayAmount);

        // Checked again after the wait, so a rewind or disable that happened during DelayAmount
        // leaves the tween paused.
        if (IsDie)
        {
            yield break;
        }
        if (!IsDie)
        {
            this.GetComponent<DOTweenAnimation>().DOPlay();
        }
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
