/*
 * Challenge-mode hazard trigger: a collider named Player increments ach_dropInWater and calls
 * DeathChallengeMode, while one tagged NPC increments ach_countPushMan.
 */
using UnityEngine;

public class ChallengeHazard : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if(other.name.Equals("Player"))
        {
            InsCommonAchievement.Ins.ach_dropInWater++;

            if (GameObject.Find("Player"))
            {
                GameObject.Find("Player").GetComponent<Health>().DeathChallengeMode();
            }
        }
        else if (other.tag.Equals("NPC"))
        {
            InsCommonAchievement.Ins.ach_countPushMan++;
        }
    }
}
