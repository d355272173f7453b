/*
 * Sets the player's PlayerMove.accel to 0 while a Player-tagged object touches this collider, and
 * writes a fixed 260 when that contact ends.
 */
using UnityEngine;

public class PlayerSpeedZero : MonoBehaviour
{
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			collision.gameObject.GetComponent<PlayerMove>().accel = 0;
		}
	}

	void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			collision.gameObject.GetComponent<PlayerMove>().accel = 260;
		}
	}
}
