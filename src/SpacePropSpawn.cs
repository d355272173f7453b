/*
 * Calls spaceSpawnProps on ManagerSet's SpawnManager the first time a Player-tagged object enters,
 * and re-arms for another spawn whenever Health.OnDie is raised.
 */
using UnityEngine;

public class SpacePropSpawn : MonoBehaviour {

    public GameObject ManagerSet;
    /// <summary>
    /// IsPassed blocks repeat spawns until rewind clears it.
    /// </summary>
    bool IsPassed = false;
    bool IsFirst = false;

    private void OnEnable()
    {
        if(IsFirst==false)
        {
            Health.OnDie += rewind;
        }
        IsFirst = true;
    }

    void OnTriggerEnter(Collider input)
    {
        if(input.CompareTag("Player") == true && IsPassed==false)
        {
           ManagerSet.GetComponent<SpawnManager>().spaceSpawnProps();
            IsPassed = true;
        }
    }
    public void rewind()
    {
        IsPassed = false;
    }

    private void OnDestroy()
    {
        Health.OnDie -= rewind;
    }
}
