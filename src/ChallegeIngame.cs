/*
 * Switches a level scene between normal and challenge layouts when it starts, based on the shared
 * aIsChallengeMode flag that ChallengeManager sets before loading the scene. Each mode turns on
 * its own fall objects and end trigger, turns off the other mode's set, and toggles the first
 * child of the ChallengeUI object.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChallegeIngame : MonoBehaviour
{
    public List<GameObject> Fallbox;
    public List<GameObject> ChellengeFallbox;
    public GameObject CheckPoint;
    public GameObject EndTrigger,EndTriggerChallengeMode;
	// Use this for initialization
	void Start ()
    {
        if (InsNonGameData.Ins.aIsChallengeMode)
        {
            initChallengeMode();
        }
        else
        {
            // Find returns null when no active object is named ChallengeUI, so the scene needs one
            // with at least one child in either mode.
            GameObject.Find("ChallengeUI").transform.GetChild(0).gameObject.SetActive(false);

            for (int i = 0; i < Fallbox.Count; i++)
            {
                Fallbox[i].SetActive(true);
            }
            EndTrigger.SetActive(true);

            for (int i = 0; i < ChellengeFallbox.Count; i++)
            {
                ChellengeFallbox[i].SetActive(false);
            }
            EndTriggerChallengeMode.SetActive(false);
        }
       
    }
	
    void initChallengeMode()
    {
        GameObject.Find("ChallengeUI").transform.GetChild(0).gameObject.SetActive(true);

        for (int i = 0; i < Fallbox.Count; i++)
        {
           Fallbox[i].SetActive(false);
        }
        // Checkpoints listed on the player's Health are turned off only in challenge mode, and
        // only when an active Player object exists.
        if (GameObject.Find("Player"))
        {
            for (int i = 0; i < GameObject.Find("Player").GetComponent<Health>().CheckPointObjectSet_.Count; i++)
            {
                GameObject.Find("Player").GetComponent<Health>().CheckPointObjectSet_[i].gameObject.SetActive(false);
            }
        }
        EndTrigger.SetActive(false);
        for (int i = 0; i < ChellengeFallbox.Count; i++)
        {
            ChellengeFallbox[i].SetActive(true);
        }
        EndTriggerChallengeMode.SetActive(true);
    }
}
