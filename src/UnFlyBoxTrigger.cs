using UnityEngine;

public class UnFlyBoxTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider input)
    {
        if (input.transform.CompareTag("Player"))
        {
            // Ends flight on entry, so the player needs a PlayerMove.
            input.gameObject.GetComponent<PlayerMove>().IsFly = false;
        }
    }
}
