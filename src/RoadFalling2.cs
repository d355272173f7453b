/*
 * Counts calls to DropRoad and makes the Rigidbody non-kinematic on every second one.
 */
using UnityEngine;

public class RoadFalling2 : MonoBehaviour
{
    int CurrentCut;
    int CuttingNum = 2;
    // Use this for initialization
    void Start()
    {
        CurrentCut = 0;
    }

    public void DropRoad()
    {
        CurrentCut++;
        // With CuttingNum at 2, the first call leaves CurrentCut at 1; the second reaches 2, drops
        // the road and resets the count to 0.
        if (CurrentCut == CuttingNum)
        {
            GetComponent<Rigidbody>().isKinematic = false;
            CurrentCut = 0;
        }
    }
}
