using UnityEngine;
using UnityEngine.SceneManagement;

public class StageManager : MonoBehaviour
{
    /// <summary>
    /// Records the chosen stage and loads its scene; SceneNames_OrderbyIndex[0] is stage 0.
    /// </summary>
    public void StagePlay(int stageIndex)
    {
        InsCommon.Ins.changeSelectedStageIndex(stageIndex);
        SceneManager.LoadScene(InsDonDestroy.Ins.SceneNames_OrderbyIndex[stageIndex]);
    }
}
