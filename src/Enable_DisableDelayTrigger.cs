/*
 * Does the same enable/disable switch as the immediate trigger variant, but only after DelayTime
 * seconds, inside EnableDisableDelayCoroutine. When IsCollisionEvent is false, the coroutine
 * starts on Start and each OnEnable. When it is true, it starts when CollObject touches this
 * object. rewind is subscribed to Health.OnDie: it stops the pending coroutine and applies the
 * inverse switch, turning EnableObjectList off and DisableObjectList on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enable_DisableDelayTrigger : MonoBehaviour
{
    /// <summary>
    /// 충돌 오브젝트
    /// </summary>
    public GameObject CollObject;
    /// <summary>
    /// 켤 오브젝트 리스트
    /// </summary>
    public List<GameObject> EnableObjectList;
    /// <summary>
    /// 끌 오브젝트 리스트
    /// </summary>
    public List<GameObject> DisableObjectList;
    /// <summary>
    /// 충돌 이벤트 여부
    /// </summary>
    public bool IsCollisionEvent;

    /// <summary>
    /// Guards the Health.OnDie subscription, so it is added once however often the object is
    /// re-enabled.
    /// </summary>
    bool IsFirst = false;

    /// <summary>
    /// Seconds waited before the switch. WaitForSeconds counts scaled time, so the wait stretches
    /// when Time.timeScale is below 1.
    /// </summary>
    public float DelayTime;

    // Start is called before the first frame update
    void Start()
    {
        if (!IsCollisionEvent)
        {
            // On first activation OnEnable has already started the coroutine, so two copies run
            // and both apply the same switch after DelayTime.
            StartCoroutine("EnableDisableDelayCoroutine");
        }
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
        //충돌 이벤트가 아니면 바로 실행
        if (!IsCollisionEvent)
        {
            StartCoroutine("EnableDisableDelayCoroutine");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (!IsCollisionEvent)
            return;

        if (other.gameObject == CollObject)
        {
            // Every matching contact starts another copy, so repeated touches can leave several
            // switches pending at once.
            StartCoroutine("EnableDisableDelayCoroutine");
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (!IsCollisionEvent)
            return;

        if (collision.gameObject == CollObject)
        {
            StartCoroutine("EnableDisableDelayCoroutine");
        }
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
    /// <summary>
    /// Stops any switch still waiting, so it is not applied after the death reset.
    /// </summary>
    public void rewind()
    {
        StopCoroutine("EnableDisableDelayCoroutine");
        // Runs the inverse even if no switch has happened yet. Example: with a DelayTime of 3 and
        // a death at 1 second, the enable list is turned off and the disable list is turned on.
        if (EnableObjectList.Count > 0)
        {
            for (int i = 0; i < EnableObjectList.Count; i++)
            {
                EnableObjectList[i].SetActive(false);
            }
        }

        if (DisableObjectList.Count > 0)
        {
            for (int i = 0; i < DisableObjectList.Count; i++)
            {
                DisableObjectList[i].SetActive(true);
            }
        }
    }

    IEnumerator EnableDisableDelayCoroutine()
    {
        // The wait comes first, so nothing changes on the frame of the trigger itself.
        yield return new WaitForSeconds(DelayTime);
        if (EnableObjectList.Count > 0)
        {
            for (int i = 0; i < EnableObjectList.Count; i++)
            {
                EnableObjectList[i].SetActive(true);
            }
        }

        if (DisableObjectList.Count > 0)
        {
            for (int i = 0; i < DisableObjectList.Count; i++)
            {
                DisableObjectList[i].SetActive(false);
            }
        }
    }
  
}
