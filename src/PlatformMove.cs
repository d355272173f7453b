/*
 * Records its local position and parent on first enable, then becomes a child of the Player on
 * contact so it travels with them. PlatformOut returns it to its recorded parent and turns on
 * gravity so it drops; Health.OnDie calls rewind, which zeroes velocity, turns gravity off and
 * restores the recorded parent and position.
 */
using UnityEngine;
using DG.Tweening;

public class PlatformMove : MonoBehaviour
{

    int CollisionCount;
    public Vector3 StartPoint;

    public Transform StartParent;

    /// <summary>
    /// Set by PlatformOut and cleared by rewind; while true, Player contact no longer re-parents
    /// the platform.
    /// </summary>
    public bool IsEnd;
    bool IsFirst;

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
            StartPoint = transform.localPosition;

            StartParent = transform.parent;
        }
        IsFirst = true;

    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    public void rewind()
    {
        GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
        GetComponent<Rigidbody>().useGravity = false;


        // Parent is restored first because localPosition is relative to the current parent.
        transform.parent = StartParent;
        transform.localPosition = StartPoint;
        IsEnd = false;
    }
   


    public void PlatformOut()
    {
        IsEnd = true;
        Debug.Log("platformout");
        transform.parent = StartParent;
        Debug.Log(transform.parent.name);
        GetComponent<Rigidbody>().useGravity = true;
    }
    void OnCollisionEnter(Collision input)
    {
        if (input.transform.CompareTag("Player"))
        {
            if (IsEnd)
                return;
            transform.SetParent(input.transform);

        }
    }

    void OnCollisionExit()
    {
    }





}
