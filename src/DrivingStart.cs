/*
 * Turns this object into a ride for the Player. On the first collision or trigger contact with a
 * Player-tagged object, it becomes a child of the Player and its local rotation is reset.
 * PlayerMove.Ins gets CarObject as JointTarget and accel 350, and the Player is marked as on an
 * object. IsDrived blocks repeats until rewind, on Health.OnDie, clears it and restores the local
 * pose captured in the latest OnEnable. The parent is changed back only by setOriginalParent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DrivingStart : MonoBehaviour
{
    public GameObject CarObject;
    public GameObject OriginParent;
    /// <summary>
    /// Prevents the rewind subscription from being added again on later enables.
    /// </summary>
    bool IsFirst;
    bool IsDrived;
    Vector3 InitTransform;
    Quaternion InitRotation;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnEnable()
    {
        if (!IsFirst)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
        // Captured on every enable, so rewind restores the pose from the most recent activation,
        // measured against whatever parent existed then.
        InitTransform = this.transform.localPosition;
        InitRotation = this.transform.localRotation;
    }

    void OnDestroy()
    {
        Health.OnDie -= rewind;
    }

    public void rewind()
    {
        Debug.Log("Hey Im Rewind");
        IsDrived = false;
        // Only local position and rotation are restored. If the object is still a child of the
        // Player, these values now apply relative to the Player.
        this.transform.localPosition = InitTransform;
        this.transform.localRotation = InitRotation;
    }

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag == "Player" && !IsDrived)
        {
            PlayerMove.Ins.JointTarget = CarObject;
            this.gameObject.transform.SetParent(collision.gameObject.transform);
            this.transform.localRotation = new Quaternion(0,0,0,0);
            collision.gameObject.transform.GetComponent<PlayerMove>().setIsOnObject(true);
            // The collision path sets accel only, while the trigger path below also sets maxSpeed
            // to 15.
            PlayerMove.Ins.accel = 350;
            IsDrived = true;

        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !IsDrived)
        {
            PlayerMove.Ins.JointTarget = CarObject;
            other.transform.GetComponent<PlayerMove>().setIsOnObject(true);
            // The Player is marked as on an object before reparenting, which is the opposite order
            // from the collision path above.
            this.gameObject.transform.SetParent(other.transform);
            this.transform.localRotation = new Quaternion(0, 0, 0, 0);
            PlayerMove.Ins.accel = 350;
            PlayerMove.Ins.maxSpeed = 15f;
            IsDrived = true;

        }
    }

    public void setOriginalParent()
    {
        // With no OriginParent, the object is detached to the scene root.
        if (OriginParent == null)
        {
            this.gameObject.transform.parent = null;
            return;
        }
            
        this.gameObject.transform.SetParent(OriginParent.transform);
    }

    IEnumerator setOriginalPosition()
    {
        yield return new WaitForSeconds(0.5f); 
    }
}
