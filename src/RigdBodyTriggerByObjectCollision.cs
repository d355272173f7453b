/*
 * Sets isKinematic to DoKineticFalseORNot on the Rigidbody of every object in TargetList when
 * CollisionObject enters this trigger or collides with this object.
 */
using System.Collections.Generic;
using UnityEngine;

public class RigdBodyTriggerByObjectCollision : MonoBehaviour {

    public List<GameObject> TargetList;
    public GameObject CollisionObject;
    /// <summary>
    /// The value is copied as is: true makes the targets kinematic, and false hands them to
    /// physics.
    /// </summary>
    public bool DoKineticFalseORNot;

    void OnTriggerEnter(Collider input)
    {
        if(input.gameObject ==CollisionObject && TargetList.Count>0)
        {
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].GetComponent<Rigidbody>().isKinematic = DoKineticFalseORNot;
            }  
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject == CollisionObject && TargetList.Count > 0)
        {
            for (int i = 0; i < TargetList.Count; i++)
            {
                TargetList[i].GetComponent<Rigidbody>().isKinematic = DoKineticFalseORNot;
            }
        }
    }
}
