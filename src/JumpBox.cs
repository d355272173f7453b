using UnityEngine;

public class JumpBox : MonoBehaviour
{
    public Vector3 JumpPower;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider input)
    {
        if (input.transform.CompareTag("Player"))
        {
            // Passes JumpPower to the player's PlayerMove, so the player must carry that
            // component.
            input.gameObject.GetComponent<PlayerMove>().Jump(JumpPower);
        }

    }
}
