/*
 * A Player collision makes Target's Rigidbody non-kinematic, handing it to physics so it can fall.
 */
using UnityEngine;

public class OnCollEnterDropObject : MonoBehaviour
{
    public GameObject Target;
	void OnCollisionEnter(Collision collision)
	{
		if (collision.transform.tag == "Player")
		{
			Debug.Log("Cube Coll Enter");
			Target.GetComponent<Rigidbody>().isKinematic = false;
		}
	}
}
