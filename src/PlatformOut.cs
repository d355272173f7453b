using UnityEngine;

public class PlatformOut : MonoBehaviour
{
    public GameObject Raft;
    // Start is called before the first frame update
    void Start()
    {

    }





    /// <summary>
    /// Matches on the object name "Player", not its tag like the other pieces.
    /// </summary>
    void OnTriggerEnter(Collider input)
    {
        if (input.name == "Player")
        {
            Raft.GetComponent<PlatformMove>().PlatformOut();
        }
    }

}
