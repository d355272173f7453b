using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Turns on TargetObject, or every object in TargetList, when the player enters, and turns them off
/// again on death.
/// </summary>
public class EnableGameObjectTrigger : MonoBehaviour
{
    /// <summary>
    /// 타겟 오브젝트
    /// </summary>
    public GameObject TargetObject;
    /// <summary>
    /// 타겟 오브젝트 리스트
    /// </summary>
    public List<GameObject> TargetList;
    /// <summary>
    /// 타겟 오브젝트 리스트를 키는 용도인지 여부
    /// </summary>
    public bool IsTargetListTrigger;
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

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // IsTargetListTrigger picks exactly one mode; TargetObject must be set in one mode and
            // TargetList in the other.
            if (!IsTargetListTrigger)
            {
                TargetObject.SetActive(true);
            }

            if (IsTargetListTrigger)
            {
                for (int i = 0; i < TargetList.Count; i++)
                {
                    TargetList[i].SetActive(true);
                }
            }

        }

    }
    /// <summary>
    /// 제거
    /// </summary>
    public void rewind()
    {
        // Turns targets off on death even if the player never reached the trigger.
        if (!IsTargetListTrigger)
        {
            TargetObject.SetActive(false);
        }

        if (IsTargetListTrigger)
        {
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].SetActive(false);
            }
        }
    }

}
