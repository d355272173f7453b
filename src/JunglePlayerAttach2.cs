using UnityEngine;
using DG.Tweening;

/// <summary>
/// Parents a Player-tagged collider with exactly five children to AttachedObject instead of to this
/// trigger, then calls PlayerMove.Ins.fixPlayer2.
/// </summary>
public class JunglePlayerAttach2 : MonoBehaviour
{
    public GameObject AttachedObject;
    void OnTriggerEnter(Collider input)
    {
        if (input.gameObject.CompareTag("Player") && input.gameObject.transform.childCount == 5)
        {
                // AttachedObject must be assigned, or this line throws on entry.
                input.gameObject.transform.parent = AttachedObject.transform;
                PlayerMove.Ins.fixPlayer2();
        }
    }
}
