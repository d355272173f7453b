using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded ads: kind 1 gives hearts, kind 4 gives coins, once the ad was watched to the end.
/// </summary>
public class UnityAdsManager : MonoBehaviour
{
    public static UnityAdsManager Ins;

    public int HeartRewardAmount = 1;
    public int CoinRewardAmount = 100;

    void Awake()
    {
        Ins = this;
    }

    public void ShowAd(int kind)
    {
        Advertisement.Show("rewardedVideo", new ShowOptions { resultCallback = result => handleShowResult(kind, result) });
    }

    void handleShowResult(int kind, ShowResult result)
    {
        if (result != ShowResult.Finished)
        {
            return;
        }
        if (kind == 1)
        {
            InsCommon.Ins.changeHeart(HeartRewardAmount);
        }
        else if (kind == 4)
        {
            InsCommon.Ins.changeTotalCoin(CoinRewardAmount);
        }
        SaveAndLoadData.InsSaveLoad.saveAll();
    }
}
