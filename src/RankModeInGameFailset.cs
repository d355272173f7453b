/*
 * Shows the rank-mode failure results: progress, coins and crowns set through the properties are
 * turned into scores in OnEnable, next to a random death comment in the player's language. Start
 * swaps the heart display for an infinite icon when infinite hearts are on. The values must be set
 * before the panel is activated.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RankModeInGameFailset : MonoBehaviour
{
    public Text ProgresText, CoinText, CoronaText, ProgressResultText, CoinRusultText, CoronaResultText, TotalResultText, DeathCommentText, DeathCommentShadowText;
    public GameObject InfiniteIcon, HeartText;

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
        if(InsNonGameData.Ins.aIsInfiniteHeart)
        {
            InfiniteIcon.SetActive(true);
            HeartText.SetActive(false);
        }
    }

    void OnEnable()
    {
        // When the InsDonDestroy object can't be found, both comment texts and their fonts keep
        // their previous contents.
        if(GameObject.Find("InsDonDestroy") != null)
        {
            // One index drawn from the Korean comment list is reused for the other language lists,
            // so each list must hold at least as many entries as DeathComment.
            int RandomVal = UnityEngine.Random.Range(0, GameObject.Find("InsDonDestroy").GetComponent<InsDonDestroy>().DeathComment.Count);
            if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
            {
                DeathCommentText.text = GameObject.Find("InsDonDestroy").GetComponent<InsDonDestroy>().DeathComment[RandomVal];
                DeathCommentShadowText.text = GameObject.Find("InsDonDestroy").GetComponent<InsDonDestroy>().DeathComment[RandomVal];
            }

            else if (LanguageDictionary.Ins.aDeathCommentLanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
            {
                DeathCommentText.text = LanguageDictionary.Ins.aDeathCommentLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_][RandomVal];
                DeathCommentShadowText.text = LanguageDictionary.Ins.aDeathCommentLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_][RandomVal];
            }

            else
            {
                // Falls back to English when the player's language has no comment list.
                DeathCommentText.text = LanguageDictionary.Ins.aDeathCommentLanguageDic[(int)SystemLanguage.English][RandomVal];
                DeathCommentShadowText.text = LanguageDictionary.Ins.aDeathCommentLanguageDic[(int)SystemLanguage.English][RandomVal];
            }


            // Korean and English both use KoreanFont, while every other language gets NormalFont,
            // including unlisted languages that fall back to the English comments.
            if (InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean && InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
            {
                DeathCommentText.font = InsDonDestroy.Ins.NormalFont;
                DeathCommentShadowText.font = InsDonDestroy.Ins.NormalFont;
            }

            else
            {
                DeathCommentText.font = InsDonDestroy.Ins.KoreanFont;
                DeathCommentShadowText.font = InsDonDestroy.Ins.KoreanFont;
            }
        }

        ProgresText.text = Progress.ToString("N0") + "%";
        CoinText.text = Coin.ToString();
        CoronaText.text = Crown.ToString();

        // Progress is doubled and truncated before scoring.
        ProgressResultText.text = ((int)(Progress * 2f)).ToString();
        CoinRusultText.text = (Coin * 3).ToString();
        CoronaResultText.text = (Crown * 50).ToString();

        // Unlike the clear panel, no flat bonus is added: progress 30.4 gives 60, 5 coins give 15
        // and 1 crown gives 50, for a total of 125.
        TotalResultText.text = (int.Parse(ProgressResultText.text) + int.Parse(CoinRusultText.text) + int.Parse(CoronaResultText.text)).ToString();
    }
	
	// Update is called once per frame
	void Update()
    {
        
    }
}
