/*
 * Each time it is enabled, clears DoubleBed's children and places the selected character there in
 * a fixed pose. Only animator layer 4 is weighted on.
 */
using UnityEngine;



public class LobbyCharacterOnBed : MonoBehaviour
{
    private Animator animator;

    public GameObject DoubleBed;

    private void OnEnable()
    {
        // 초기화 시 이전 캐릭터 삭제.

        for (int i=0; i < DoubleBed.transform.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount stays the same and
            // indexing is stable during the loop.
            Destroy(DoubleBed.transform.GetChild(i).gameObject);
        }

        GameObject characterObject = Instantiate(Resources.Load("CharSet/" + InsCommon.Ins.aSelectedCharacterIndex.ToString()) as GameObject, DoubleBed.transform);
        characterObject.transform.localPosition = new Vector3(0.6399896f, 1.417998f, 0.3700035f);
        characterObject.transform.localRotation = Quaternion.Euler(6.53f, 104.021f, 1.29f);
        characterObject.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        
        animator = characterObject.GetComponent<Animator>();
        animator.SetLayerWeight(4, 1);
        animator.SetLayerWeight(1, 0);
        animator.SetLayerWeight(3, 0);
        animator.SetLayerWeight(0, 0);
        animator.SetLayerWeight(2, 0);
    }

    private void OnDisable()
    {
    }

    

}
