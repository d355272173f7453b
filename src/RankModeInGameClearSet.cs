/*
 * Shows the rank-mode clear results: progress, coins and crowns are set through the properties,
 * and OnEnable turns them into scores, a total and the player's rank, so they must be set before
 * the panel is activated.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RankModeInGameClearSet : MonoBehaviour
{
    public Text ProgressText, CoinText, CrownText, ProgressScoreText, CoinScoreText, CrownScoreText, TotalScoreText;
    public Text MyRankText, TotalRankText;

    private float Progress;
    private int Coin, Crown;

    public float aProgress
    {
        set { Progress = value; }
        get { return Progress; }
    }

    public int aCoin
    {
        set { Coin = value; }
        get { return Coin; }
    }

    public int aCrown
    {
        set { Crown = value; }
        get { return Crown; }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnEnable()
    {
        ProgressText.text = Progress.ToString("N0");
        CoinText.text = Coin.ToString();
        CrownText.text = Crown.ToString();

        // Progress is doubled and truncated, so 45.6 gives 91.
        ProgressScoreText.text = ((int)(Progress * 2f)).ToString();
        CoinScoreText.text = (Coin * 3).ToString();
        CrownScoreText.text = (Crown * 50).ToString();

        // Adds a flat 100 to the three scores, e.g. 91 + 30 for 10 coins + 100 for 2 crowns + 100
        // = 321.
        TotalScoreText.text = (int.Parse(ProgressScoreText.text) + int.Parse(CoinScoreText.text) + int.Parse(CrownScoreText.text) + 100).ToString();

        // Shows the rank string from RankManager plus one.
        MyRankText.text = (int.Parse(GameObject.Find("RankManager").GetComponent<RankManager>().getMyRank()) + 1).ToString();
        TotalRankText.text = "/ " + GameObject.Find("RankManager").GetComponent<RankManager>().getTotalRankNumber();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
