/*
 * When the player enters, two of the player's children move under this trigger's siblings, the
 * player is fixed and its shadow is disabled. A coroutine kills the player one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SnowBallTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider input)
    {
        if (input.gameObject.CompareTag("Player"))
        {
            Debug.Log("snow");
            // Child 4 moves first, so index 3 still points to the same child afterwards.
            input.gameObject.transform.GetChild(4).transform.parent = gameObject.transform.parent.GetChild(0);
            input.gameObject.transform.GetChild(3).transform.parent = gameObject.transform.parent.GetChild(1);
            PlayerMove.Ins.fixPlayer(12);
            // It is started by name, so it stops if this object is deactivated or destroyed.
            StartCoroutine("SnowDie");
            PlayerMove.Ins.disableShadow();
        }
    }
    IEnumerator SnowDie()
    {
        yield return new WaitForSeconds(1);
        PlayerMove.Ins.directDie();
    }
}
