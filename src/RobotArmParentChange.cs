/*
 * changeParent moves TargetObject under this object. When Health.OnDie is raised, rewind puts it
 * back under TargetParentObject with the local position and rotation it had at Start.
 */
using UnityEngine;

public class RobotArmParentChange : MonoBehaviour
{
    public GameObject TargetObject;
    public GameObject TargetParentObject;
    Vector3 TargetOriginPos;
    Quaternion TargetOriginRot;
    Vector3 TargetOriginScale;
    bool IsFirst = false;
    // Use this for initialization
    void Start()
    {
        // These values are local to the parent TargetObject has at Start, and rewind writes them
        // back after reparenting to TargetParentObject, so the restored pose matches only if that
        // was the starting parent.
        TargetOriginPos = TargetObject.transform.localPosition;
        TargetOriginRot = TargetObject.transform.localRotation;
        TargetOriginScale = TargetObject.transform.localScale;

    }

    private void OnEnable()
    {
        if (IsFirst == false)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    public void changeParent()
    {
        TargetObject.transform.SetParent(gameObject.transform);
    }

    public void rewind()
    {
        TargetObject.transform.SetParent(TargetParentObject.gameObject.transform);
        TargetObject.transform.localPosition = TargetOriginPos;
        TargetObject.transform.localRotation = TargetOriginRot;
    }
}
