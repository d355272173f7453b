using UnityEngine;

//수명: 로비 씬 시작부터 종료까지
public class LobbyManager : MonoBehaviour
{
    public delegate void ChangeEventHandler();
    /// <summary>
    /// Raised after the player picks another language, so every label can relabel itself.
    /// </summary>
    public static event ChangeEventHandler OnChange;

    public GameObject MainSet;
    public GameObject CharacterSet;
    public GameObject InappShopSet;

    bool CanEscapeKey = true;
    public bool aCanEscapeKey { get { return CanEscapeKey; } set { CanEscapeKey = value; } }

    void Update()
    {
        // 뒤로가기: 열린 화면을 닫고 로비 메인으로
        if (CanEscapeKey && Input.GetKey(KeyCode.Escape))
        {
            CharacterSet.SetActive(false);
            InappShopSet.SetActive(false);
            MainSet.SetActive(true);
        }
    }

    public void selectCharBtn()
    {
        MainSet.SetActive(false);
        CharacterSet.SetActive(true);
    }

    public void selectInappShopBtn()
    {
        MainSet.SetActive(false);
        InappShopSet.SetActive(true);
    }

    /// <summary>
    /// Language button: the number is a SystemLanguage value.
    /// </summary>
    public void changeLanguage(int language)
    {
        InsDonDestroy.Ins.SystemLanguage_ = (SystemLanguage)language;
        if (OnChange != null)
        {
            OnChange();
        }
    }
}
