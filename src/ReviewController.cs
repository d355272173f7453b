using UnityEngine;

public class ReviewController : MonoBehaviour
{
    /// <summary>
    /// 리뷰 쓰러 가기. 
    /// 확장자 따로 판단하지 않고, URL을 통해 오픈
    /// </summary>
    public void GoReview()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Norrifen.MadRunnerKo");
        // Hides the prompt once the store page has been opened.
        CloseReview();
    }
    /// <summary>
    /// 리뷰 릴스 하지 않고 닫기. 오로시.
    /// </summary>
    public void CloseReview()
    {
        this.gameObject.SetActive(false);
    }
}
