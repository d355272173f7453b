/*
 * Runs the revive popup in steps. Enabling shows ReadyTextSet, enableStartSet swaps it for
 * StartTextSet, and awakePlayer hides StartTextSet and this object. awakePlayer also clears
 * aIsPopupReviveSet on the active "Player" object's PlayerMove and calls its awakePlayer.
 */
using UnityEngine;

public class OpenReadyReviveSet : MonoBehaviour
{
    public GameObject ReadyTextSet;
    public GameObject StartTextSet;

    void OnEnable()
    {
        enableReadySet();
    }

    public void enableReadySet()
    {
        ReadyTextSet.SetActive(true);
    }

    public void enableStartSet()
    {
        ReadyTextSet.SetActive(false);
        StartTextSet.SetActive(true);
    }

    public void awakePlayer()
    {
        StartTextSet.SetActive(false);
        // The method keeps running after its own object is deactivated, so the Player calls below
        // still happen.
        this.gameObject.SetActive(false);
        GameObject.Find("Player").GetComponent<PlayerMove>().aIsPopupReviveSet = false;
        GameObject.Find("Player").GetComponent<PlayerMove>().awakePlayer();
    }
}
