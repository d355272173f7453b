/*
 * Keeps the lobby shop display in line with saved state: item counts go into two matching sets of
 * labels, and normal or infinite heart and wing objects are shown according to flags on
 * InsNonGameData.Ins. Each entry point first looks for a scene object named CoinEffect;
 * refreshItem and Start return at once when it exists. The purchase handlers still save through
 * SaveAndLoadData in that case, even though they skip the display change.
 */
using UnityEngine;
using UnityEngine.UI;

public class InappManager : MonoBehaviour
{
    public Text HeartText;
    public Text FlyText;
    public Text KeyText;

    public Text HeartText_S;
    public Text FlyText_S;
    public Text KeyText_S;

    public Text bundleProductSet;
    public Text bundleProductSet2;

    public Text IosCharPrice;
    public Text IosBundlePD;

    public Text IosHeart300;
    public Text IosHeart1200;
    public Text IosWing10;
    public Text IosWing30;
    public Text IosKey10;

    public GameObject NomalHeart1;
    public GameObject NomalHeart2;
    public GameObject InfiniteHeart1;
    public GameObject InfiniteHeart2;

    public GameObject NomalWing1;
    public GameObject NomalWing2;
    public GameObject InfiniteWing1;
    public GameObject InfiniteWing2;

    public GameObject block1;
    public GameObject block2;
    public GameObject block3;
    public GameObject block4;

    private void IosTextChange()
    {
    }

    /// <summary>
    /// Shows the infinite-heart objects when the flag is set, or the normal ones otherwise, and
    /// then saves all data.
    /// </summary>
    public void purchaseInfinteHeart()
    {
        if (GameObject.Find("CoinEffect") != null)
        {
        }
        else if (InsNonGameData.Ins.aIsInfiniteHeart)
        {
            NomalHeart1.SetActive(false);
            NomalHeart2.SetActive(false);
            InfiniteHeart1.SetActive(true);
            InfiniteHeart2.SetActive(true);
        }
        else
        {
            NomalHeart1.SetActive(true);
            NomalHeart2.SetActive(true);
            InfiniteHeart1.SetActive(false);
            InfiniteHeart2.SetActive(false);
        }
        // Runs whether or not the CoinEffect object exists.
        SaveAndLoadData.InsSaveLoad.saveAll();
    }

    public void purchaseInfinteWing()
    {
        if (GameObject.Find("CoinEffect") != null)
        {
        }
        else if (InsNonGameData.Ins.aIsInfiniteWing)
        {
            NomalWing1.SetActive(false);
            NomalWing2.SetActive(false);
            InfiniteWing1.SetActive(true);
            InfiniteWing2.SetActive(true);
        }
        else
        {
            NomalWing1.SetActive(true);
            NomalWing2.SetActive(true);
            InfiniteWing1.SetActive(false);
            InfiniteWing2.SetActive(false);
        }
        SaveAndLoadData.InsSaveLoad.saveAll();
    }

    public void purchaseAdRemove()
    {
    }

    /// <summary>
    /// Writes the same heart, revive-goods and key totals into both label sets, so the two displays
    /// cannot drift apart.
    /// </summary>
    public void refreshItem()
    {
        if (GameObject.Find("CoinEffect") != null)
        {
            return;
        }
        HeartText.text = InsCommon.Ins.aTotalHeart.ToString();
        FlyText.text = InsCommon.Ins.aTotalReviveGoods.ToString();
        KeyText.text = InsCommon.Ins.aTotalKey.ToString();
        
        HeartText_S.text = InsCommon.Ins.aTotalHeart.ToString();
        FlyText_S.text = InsCommon.Ins.aTotalReviveGoods.ToString();
        KeyText_S.text = InsCommon.Ins.aTotalKey.ToString();
    }

	// Use this for initialization
	void Start ()
    {
        if (GameObject.Find("CoinEffect") != null)
        {
            return;
        }
        
        refreshItem();

        // Same heart and wing toggling as the purchase handlers, applied once at startup from the
        // saved flags.
        if (InsNonGameData.Ins.aIsInfiniteHeart)
        {
            NomalHeart1.SetActive(false);
            NomalHeart2.SetActive(false);
            InfiniteHeart1.SetActive(true);
            InfiniteHeart2.SetActive(true);
        }
        else
        {
            NomalHeart1.SetActive(true);
            NomalHeart2.SetActive(true);
            InfiniteHeart1.SetActive(false);
            InfiniteHeart2.SetActive(false);
        }

        if (InsNonGameData.Ins.aIsInfiniteWing)
        {
            NomalWing1.SetActive(false);
            NomalWing2.SetActive(false);
            InfiniteWing1.SetActive(true);
            InfiniteWing2.SetActive(true);
        }
        else
        {
            NomalWing1.SetActive(true);
            NomalWing2.SetActive(true);
            InfiniteWing1.SetActive(false);
            InfiniteWing2.SetActive(false);
        }

        if (InsNonGameData.Ins.aIsBuyBundleProduct)
        {
            purchaseAdRemove();
        }
    }
}
