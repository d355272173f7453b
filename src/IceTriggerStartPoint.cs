/*
 * A Player-tagged collider entering sets the static PlayerMove.Ins accel to IceAccel.
 */
using UnityEngine;
using DG.Tweening;

public class IceTriggerStartPoint : MonoBehaviour
{
    public float IceAccel;

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "Player")
		{
			Debug.Log("why?");
			PlayerMove.Ins.accel = IceAccel;
		}
	}

}
