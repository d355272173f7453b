/*
 * Sets the enabled flag of another object's renderer to EnabledValue. With IsTargetPlayer, the
 * target is found under the "Player" object and its SkinnedMeshRenderer is used. Otherwise
 * TargetObject's MeshRenderer is used. The change happens at once on each OnEnable when
 * IsCollisionEvent is false, or on Player-tagged contact when it is true. Awake records the
 * starting value, which rewind writes back on Health.OnDie and on disable. Every path checks that
 * the target and the matching renderer exist, and does nothing if either is missing.
 */
using UnityEngine;

public class Enable_DisableTargetRender : MonoBehaviour
{
    /// <summary>
    /// 충돌 이벤트 여부
    /// </summary>
    public bool IsCollisionEvent;
    /// <summary>
    /// Keeps the Health.OnDie subscription to a single add across re-enables.
    /// </summary>
    bool IsFirst = false;
    public bool EnabledValue;
    bool InitEnabled;
    public GameObject TargetObject;
    /// <summary>
    /// When true, this overrides any TargetObject assigned in the Inspector and switches every path
    /// to SkinnedMeshRenderer.
    /// </summary>
    public bool IsTargetPlayer = false;
    // Awake runs before the first OnEnable, so the target and its start state are known there.
    void Awake()
    {
        if (IsTargetPlayer)
        {
            // GameObject.Find matches only active objects by name, so "Player" must be active when
            // this Awake runs. It must also have at least five children, and child 4 must have at
            // least two.
            TargetObject = GameObject.Find("Player").transform.GetChild(4).gameObject.transform.GetChild(1).gameObject;
        }

        if (IsTargetPlayer)
        {
            // The renderer type read here must match the one the later paths write. That is why
            // the IsTargetPlayer branch is repeated in every method.
            if (TargetObject != null && TargetObject.GetComponent<SkinnedMeshRenderer>() != null)
            {
                InitEnabled = TargetObject.GetComponent<SkinnedMeshRenderer>().enabled;
            }
        }
        else
        {
            if (TargetObject != null && TargetObject.GetComponent<MeshRenderer>() != null)
            {
                InitEnabled = TargetObject.GetComponent<MeshRenderer>().enabled;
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
            // Because Awake has already captured InitEnabled, the value set here does not disturb
            // what rewind restores, unlike the self-renderer variant.
            if (IsTargetPlayer)
            {
                if (TargetObject != null && TargetObject.GetComponent<SkinnedMeshRenderer>() != null)
                {
                    TargetObject.GetComponent<SkinnedMeshRenderer>().enabled = EnabledValue;
                }
            }
            else
            {
                if (TargetObject != null && TargetObject.GetComponent<MeshRenderer>() != null)
                {
                    TargetObject.GetComponent<MeshRenderer>().enabled = EnabledValue;
                }
            }
        }
    }

    void OnCollisionEnter(Collision input)
    {
        if (!IsCollisionEvent)
            return;

        // The tag is taken from the transform of the object hit. Trigger contacts use the
        // collider's tag below.
        if (input.transform.tag == "Player")
        {
            if (IsTargetPlayer)
            {
                if (TargetObject != null && TargetObject.GetComponent<SkinnedMeshRenderer>() != null)
                {
                    TargetObject.GetComponent<SkinnedMeshRenderer>().enabled = EnabledValue;
                }
            }
            else
            {
                if (TargetObject != null && TargetObject.GetComponent<MeshRenderer>() != null)
                {
                    TargetObject.GetComponent<MeshRenderer>().enabled = EnabledValue;
                }
            }
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (!IsCollisionEvent)
            return;

        // Same target choice as OnCollisionEnter, for contacts where either collider is a trigger.
        if (other.tag == "Player")
        {
            if (IsTargetPlayer)
            {
                if (TargetObject != null && TargetObject.GetComponent<SkinnedMeshRenderer>() != null)
                {
                    TargetObject.GetComponent<SkinnedMeshRenderer>().enabled = EnabledValue;
                }
            }
            else
            {
                if (TargetObject != null && TargetObject.GetComponent<MeshRenderer>() != null)
                {
                    TargetObject.GetComponent<MeshRenderer>().enabled = EnabledValue;
                }
            }
        }

    }

    void OnDisable()
    {
        // Restoring on disable means the next OnEnable, or the next contact, applies EnabledValue
        // from the recorded starting state.
        rewind();
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    /// <summary>
    /// Restores the value captured in Awake; if the target had no matching renderer, InitEnabled
    /// stays false but is never used.
    /// </summary>
    public void rewind()
    {
        if (IsTargetPlayer)
        {
            if (TargetObject != null && TargetObject.GetComponent<SkinnedMeshRenderer>() != null)
            {
                TargetObject.GetComponent<SkinnedMeshRenderer>().enabled = InitEnabled;
            }
        }
        else
        {
            if (TargetObject != null && TargetObject.GetComponent<MeshRenderer>() != null)
            {
                TargetObject.GetComponent<MeshRenderer>().enabled = InitEnabled;
            }
        }
    }
}
