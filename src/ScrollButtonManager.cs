using UnityEngine;

public class ScrollButtonManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    #region StageManager
    public void startStage(int stageNum)
    {
        // Find looks the object up by exact name on every call, so an active object named
        // StageManager must exist.
        GameObject.Find("StageManager").GetComponent<StageManager>().StagePlay(stageNum);
    }
    #endregion
    #region CharacterManager
    public void startCharacter()
    {
        GameObject.Find("LobbyManager").GetComponent<LobbyManager>().selectCharBtn();
    }
    #endregion

    #region InappShopManager
    public void startInAppShop()
    {
        GameObject.Find("LobbyManager").GetComponent<LobbyManager>().selectInappShopBtn();
    }
    #endregion
    /// <summary>
    /// 인게임에서 다시하기
    /// </summary>
    public void regameStage()
    {
        // Depends on PlayerMove.Ins being set and having a Health component.
        PlayerMove.Ins.GetComponent<Health>().reGame();
    }
    /// <summary>
    /// 인게임에서 부활하기
    /// </summary>
    public void reviveStage()
    {
        PlayerMove.Ins.GetComponent<Health>().revive();
    }
    /// <summary>
    /// UI 에서 캐릭터 선택창으로 이
    /// </summary>
    public void exitStage()
    {
        GameObject.Find("ManagerSet").GetComponent<UIManager>().goHome();
    }

    /// <summary>
    /// 캐릭터 보관함(?) 에서 선택한 캐릭터
    /// </summary>
    public void selectCharacter()
    {
        // This button's position among its siblings is used as the character index, so the order
        // of the children decides which character is chosen.
        for (int i = 0; i < this.transform.parent.childCount; i++)
        {
            if (this.transform.parent.GetChild(i).gameObject == this.gameObject)
            {
                GameObject.Find("Horizontal Scroll SnapForCharacter").GetComponent<CharacterLobbyManager>().moveRightSelection(i);
                // Stops at the first match.
                return;
            }
        }
    }

    /// <summary>
    /// 광고 시청  UnityAds 로 연결
    /// </summary>
    public void openUnityAds()
    {
        UnityAdsManager.Ins.ShowAd(1);
    }

    public void closeSet(GameObject input)
    {
        input.SetActive(false);
    }
}
