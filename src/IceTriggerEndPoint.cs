/*
 * When a Player-tagged collider enters this trigger, sets its PlayerMove accel to 260.
 */
using UnityEngine;

public class IceTriggerEndPoint : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			Debug.Log("Cube Coll Enter");
			other.transform.GetComponent<PlayerMove>().accel = 260;
		}
	}
}
