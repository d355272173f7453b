/*
 * When an object tagged Player collides, its seventh child's Rigidbody is freed to move, keeps
 * rotation locked and gets velocity 10 along world Z.
 */
using UnityEngine;

public class BoatHurdle : MonoBehaviour
{
   void OnCollisionEnter(Collision input)
   {
       if (input.transform.CompareTag("Player")) {
           // Clearing all constraints and then assigning only the rotation flags leaves every
           // position axis unfrozen.
           input.transform.GetChild(6).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
           input.transform.GetChild(6).GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ ;
           input.transform.GetChild(6).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 10);
       }
   }
   
}
