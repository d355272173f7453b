/*
 * Switches two groups of objects: every entry of EnableObjectList is set active and every entry of
 * DisableObjectList inactive. When IsCollisionEvent is false, the switch happens at once in Start
 * and in each OnEnable. When it is true, the switch happens only when CollObject touches this
 * object, through either a trigger or a solid collision. rewind is subscribed to Health.OnDie and
 * does the exact inverse of the switch. OnDestroy removes that subscription.
 */
using System.Collections.Generic;
using UnityEngine;

public class Disable_EnableObjectByObjColl : MonoBehaviour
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
    /// Guards the Health.OnDie subscription, so repeated OnEnable calls add rewind only once for
    /// the life of the component.
    /// </summary>
    bool IsFirst = false;

    // Start is called before the first frame update
    void Start()
    {
        //충돌 이벤트가 아니면 바로 실행
        if (!IsCollisionEvent)
        {
            // On first activation, OnEnable runs before Start, so this same switch is applied
            // twice in a row with the same result.
            if(EnableObjectList.Count > 0)
            {
                for(int i = 0; i < EnableObjectList.Count; i++)
                {
                    EnableObjectList[i].SetActive(true);
                }
            }

            if(DisableObjectList.Count > 0)
            {
                for (int i = 0; i < DisableObjectList.Count; i++)
                {
                    DisableObjectList[i].SetActive(false);
                }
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
        //충돌 이벤트가 아니면 바로 실행
        if (!IsCollisionEvent)
        {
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

    void OnTriggerEnter(Collider other)
    {
        if (!IsCollisionEvent)
            return;

        // Matching is by object identity with CollObject, not by tag or name. A child collider of
        // CollObject does not count, and an unset CollObject never matches.
        if(other.gameObject == CollObject)
        {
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

    /// <summary>
    /// Same switch as OnTriggerEnter, for non-trigger contacts. Which of the two fires depends on
    /// whether either collider is a trigger.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (!IsCollisionEvent)
            return;

        if (collision.gameObject == CollObject)
        {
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

    /// <summary>
    /// Removes rewind from the static event, so a destroyed object is not called on a later death.
    /// </summary>
    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
    /// <summary>
    /// Runs the inverse switch whether or not the forward switch ever happened. After a death,
    /// EnableObjectList ends inactive and DisableObjectList ends active even if CollObject was
    /// never touched.
    /// </summary>
    public void rewind()
    {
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

}
