/*
 * When a collider whose object name contains SnowBall enters this trigger and has a Rigidbody, the
 * trigger makes that body kinematic and moves it to a random position, logging each step.
 */
using DG.Tweening;
using UnityEngine;

public class KineticTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.transform.tag);
        if (other.transform.name.Contains("SnowBall"))
        {
            Debug.Log("kenictic1");
            if (other.gameObject.GetComponent<Rigidbody>() != null)
            {
                Debug.Log("kenictic2");
                // Making the body kinematic stops physics from moving it further.
                other.gameObject.GetComponent<Rigidbody>().isKinematic = true;
                // This is the integer overload, so each axis gets a whole number from 0 to 999.
                other.gameObject.transform.position = new Vector3(Random.RandomRange(0, 1000), Random.RandomRange(0, 1000), Random.RandomRange(0, 1000));
            }  
            
        }


    }
}
