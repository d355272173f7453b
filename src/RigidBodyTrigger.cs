using UnityEngine;

public class RigidBodyTrigger : MonoBehaviour
{

    public GameObject Targer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider input)
    {
        if (input.CompareTag("Player"))
        {
            // Hands Targer to physics on player entry, so Targer needs a Rigidbody.
            Targer.GetComponent<Rigidbody>().isKinematic = false;
        }
        
    }
}
