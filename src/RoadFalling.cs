/*
 * Makes this object's Rigidbody non-kinematic, so physics moves it, when an object tagged Hammer
 * collides with it.
 */
using UnityEngine;

public class RoadFalling : MonoBehaviour {

	void OnCollisionEnter(Collision collision)
	{
        if (collision.gameObject.tag == "Hammer")
        {
            GetComponent<Rigidbody>().isKinematic = false;
        }
    }

    void DropRoad(GameObject input)
    {

    }
}
