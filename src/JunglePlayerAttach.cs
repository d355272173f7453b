/*
 * Parents a Player-tagged collider to this object when the Player has exactly five children, then
 * calls PlayerMove.Ins.fixPlayer(12).
 */
using UnityEngine;

public class JunglePlayerAttach : MonoBehaviour
{
    void OnTriggerEnter(Collider input)
    {
        if (input.gameObject.CompareTag("Player")&&input.gameObject.transform.childCount==5)
        {
            // Setting parent directly keeps the Player's world position and changes only its local
            // values.
            input.gameObject.transform.parent = this.gameObject.transform;
            PlayerMove.Ins.fixPlayer(12);
        }
    }
}
