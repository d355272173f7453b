/*
 * Builds and runs a stage detail panel in which nine cards, three steps by three difficulty
 * levels, show progress for the selected theme. At start it creates the step labels and cards once
 * under one parent. It then builds a nine-entry info list per theme from the save and unlock
 * singletons and applies the current language; after that it re-applies texts and fonts on each
 * LobbyManager.OnChange. sortingTheme, nextTheme and previousTheme pick a theme and bind the same
 * nine cards to that theme's list by position, so card order and list order must match.
 * refreshStageInform rewrites the score fields of the existing info objects in place.
 */
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.UI.Extensions;


/// <summary>
/// The theme selectors and refreshStageInform rely on state built in Start: the card list, the step
/// labels and the info dictionary exist only after initSubDivisionStageCard has run.
/// </summary>
public class StageSubDivisionManager : MonoBehaviour
{

    /// <summary>
    /// Card prefab. Each instance must carry a StageSubDivisionCardManager, which every later loop
    /// fetches with GetComponent.
    /// </summary>
    public GameObject StageSubDivision;
    /// <summary>
    /// Common parent of the step labels and cards. They are appended in creation order, so its
    /// children run one label followed by three cards, for each step.
    /// </summary>
    public GameObject SubDisivionCardParent;

    /// <summary>
    /// Applied to the top image of all nine cards; only the bottom image colour varies, and it
    /// varies by level.
    /// </summary>
    public Color TopColor;
    /// <summary>
    /// Bottom colour of the level 0 card in each step; the Normal and Hard colours go to levels 1
    /// and 2.
    /// </summary>
    public Color EasyBottomColor;
    public Color NormalBottomColor;
    public Color HardBottomColor;

    /// <summary>
    /// Key into StageCardInformListDic and StageNameDicList for the theme now shown. nextTheme and
    /// previousTheme derive it from SortingIndex; sortingTheme sets it directly.
    /// </summary>
    private int SelectThemeIndex;
    /// <summary>
    /// Kept in the range 0 to StageInformList.Count - 1 by the wrap-around in nextTheme and
    /// previousTheme. It also gives the scroll snap page and the music clip name.
    /// </summary>
    private int SortingIndex; //테마선택화면에 출력될 순서

    /// <summary>
    /// ThemeText and ThemeText_S always receive the same string and the same font.
    /// </summary>
    public Text ThemeText;
    public Text ThemeText_S;

    /// <summary>
    /// Step label prefab. It must have a Text component, since the code reads it directly with
    /// GetComponent&lt;Text&gt;().
    /// </summary>
    public GameObject StepText;

    /// <summary>
    /// Holds the nine cards in creation order, step-major: index = step * 3 + level. For example,
    /// card 7 is step index 2, level 1. stageSubDivisionLanguageChange recovers the level as index
    /// % 3.
    /// </summary>
    List<GameObject> StageSubDivisionCardList = new List<GameObject>();
    /// <summary>
    /// Three step labels in creation order, one per step.
    /// </summary>
    List<GameObject> StepTextList = new List<GameObject>();

    /// <summary>
    /// Maps a theme's position in StageInformList to its nine info objects, in the same step-major
    /// order as the card list, so entry k is shown by card k. It is filled once with
    /// Dictionary.Add, so building a second time would throw on the duplicate keys.
    /// </summary>
    public Dictionary<int, List<StageCardInformClass>> StageCardInformListDic = new Dictionary<int, List<StageCardInformClass>>();



    /// <summary>
    /// Any flag left unset stays false. When a step is not developed for a theme, the whole object
    /// keeps these defaults, including a null name and zero indexes.
    /// </summary>
    public class StageCardInformClass //stage, level, step에 지정된 객체. 만들어질 때 단계의 데이터를 받아 만들어진다.
    {
        public string StageName; //스테이지 명

        public int StageIndex; //스테이지 종류
        public int StageStepIndex; //스테이지 단계
        public int StageLevelIndex; //쉬움 보통 어려움

        public float StageMaxPercent;//최대 완성률
        public int StageMaxCoin; //최대 모은 코인
        public int StageMaxCrown; //최대 모은 왕관

        public bool IsStageDeveloped; //현재 스테이지가 진행되었는가?
        public bool IsPreviousStageClear; //이전 스테이지를 클리어했는가?
        public bool IsStageClear; //현재 스테이지를 클리어했는가?

        public bool IsPreviosStageDeveloped; //이전 스테이지가 진행되었는가? 
        public bool IsPpreviousStageDeveloped; //전전 스테이지가 진행되었는가?  

        public bool IsPpreviousStageClear;//전전 스테이지를 클리어했는가?

        /// <summary>
        /// IsStageDeveloped already defaults to false, so a fresh object reports its level as not
        /// developed. The placeholder objects kept for undeveloped steps report the same.
        /// </summary>
        public StageCardInformClass()
        {
            IsStageDeveloped = false;
        }
    }



    // Start is called before the first frame update
    void Start()
    {
        // The build ends by applying the current language once. The subscription below then keeps
        // the texts current after that.
        initSubDivisionStageCard();
        // Re-applies the card texts and fonts whenever LobbyManager raises OnChange.
        LobbyManager.OnChange += stageSubDivisionLanguageChange;
    }

    private void OnDestroy()
    {
        // Removes the same handler so that a later OnChange is not delivered to this destroyed
        // component.
        LobbyManager.OnChange -= stageSubDivisionLanguageChange;
    }

    /// <summary>
    /// Runs once from Start. The outer loop i is the step and the inner loop j is the level; each
    /// step first gets a numbered label, then three cards. The second half builds the info lists
    /// per theme from the save and develop data. The method ends with
    /// stageSubDivisionLanguageChange, which also sets fonts on the point texts that this build
    /// leaves alone.
    /// </summary>
    public void initSubDivisionStageCard() //서브디비전 스테이지 카드 초기화
    {
        //서브디비젼 카드 인스턴스 생성
        int StageIndex = 0;
        // Step number shown on the label, from 1 to 3. It is incremented before use, so i = 0
        // gives suffix 1.
        int Count = 0;
        for (int i = 0; i < 3; i++) //레벨 구분 Text 생성
        {
            Count++;
            // SetParent with worldPositionStays false keeps the zero local position, which lets
            // the parent place the label.
            GameObject o = Instantiate(StepText, new Vector3(0,0,0), Quaternion.Euler(new Vector3(0,0,0)));
            o.transform.SetParent(this.SubDisivionCardParent.transform, false);
            o.transform.localScale = new Vector3(1, 1, 1);


            // Language fallback used throughout: use the current language's entry if the
            // dictionary has its key, otherwise the English entry. Keys are the SystemLanguage
            // enum value cast to int.
            if (LanguageDictionary.Ins.aStepLanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
            {
                // The label is the step word, a space, then Count; the second label, for example,
                // ends in " 2".
                o.GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_] + " " + Count.ToString();
            }
            else
            {
                o.GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)SystemLanguage.English] + " " + Count.ToString();
            }

            // Font rule used throughout: Korean and English get KoreanFont, and every other
            // language gets NormalFont. The two conditions are exact opposites, so exactly one
            // branch runs.
            if (
                InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean &&
                InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
            {
                o.GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
            }
            else if (
                InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean ||
                InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.English)
            {
                o.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
            }

            StepTextList.Add(o);


            // Three cards for this step, with j as the level. Levels 0, 1 and 2 decide the bottom
            // colour and the point texts.
            for (int j = 0; j < 3; j++)
            {
                GameObject g = Instantiate(StageSubDivision, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 0, 0)));

                g.transform.SetParent(this.SubDisivionCardParent.transform, false);
                // Cards are scaled to 0.62, while the labels keep scale 1.
                g.transform.localScale = new Vector3(0.62f, 0.62f, 0.62f);


                g.GetComponent<StageSubDivisionCardManager>().TopImage.GetComponent<Image>().color = TopColor;


                // The level name from aStageLevelLanguageList[j] goes to four texts: the level
                // text, its shadow, the lock text and IsntPassExStageText.
                if (LanguageDictionary.Ins.aStageLevelLanguageList[j].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                {
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)InsDonDestroy.Ins.SystemLanguage_];
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)InsDonDestroy.Ins.SystemLanguage_];
                    g.GetComponent<StageSubDivisionCardManager>().LockSetText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)InsDonDestroy.Ins.SystemLanguage_];
                    g.GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)InsDonDestroy.Ins.SystemLanguage_];
                }
                else
                {
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)SystemLanguage.English];
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)SystemLanguage.English];
                    g.GetComponent<StageSubDivisionCardManager>().LockSetText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)SystemLanguage.English];
                    g.GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.text = LanguageDictionary.Ins.aStageLevelLanguageList[j][(int)SystemLanguage.English];
                }

                // Level 0: Korean gets fixed strings on both children of the point-count and
                // revive-possibility objects. Other languages use
                // aNumberOfPracticeRevivePointLanguage and entry 0 of
                // ModeRevivepossibilityLanguageDicList, with English fallback. Each object's two
                // children always receive the same string.
                if (j == 0)
                {
                    if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
                    {
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "많음";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "많음";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = "제한없음";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = "제한없음";
                    }
                    else
                    {
                        if (LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                        {
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)InsDonDestroy.Ins.SystemLanguage_];
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)InsDonDestroy.Ins.SystemLanguage_];
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)InsDonDestroy.Ins.SystemLanguage_];
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)InsDonDestroy.Ins.SystemLanguage_];
                        }
                        else
                        {
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)SystemLanguage.English];
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)SystemLanguage.English];
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)SystemLanguage.English];
                            g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)SystemLanguage.English];
                        }
                    }









                    g.GetComponent<StageSubDivisionCardManager>().BottomImage.GetComponent<Image>().color = EasyBottomColor;

                }
                else if (j == 1)
                {
                    // Level 1: Korean gets fixed strings. Other languages get the count "2" and
                    // the English entry 1 of ModeRevivepossibilityLanguageDicList;
                    // stageSubDivisionLanguageChange, called at the end of this build, then
                    // rewrites these texts.
                    if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
                    {
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "2군데";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "2군데";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = "각 6회";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = "각 6회";
                    }
                    else
                    {
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "2";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "2";
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[1][(int)SystemLanguage.English];
                        g.GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[1][(int)SystemLanguage.English];
                    }

                    g.GetComponent<StageSubDivisionCardManager>().BottomImage.GetComponent<Image>().color = NormalBottomColor;
                }
                else
                {
                    // Level 2 gets only its bottom colour. Its point texts stay as the prefab has
                    // them, here and in stageSubDivisionLanguageChange.
                    g.GetComponent<StageSubDivisionCardManager>().BottomImage.GetComponent<Image>().color = HardBottomColor;
                }

                // Eight text fields on the card, including the stage index and stage name texts,
                // get their font by the same rule. stageSubDivisionLanguageChange later sets fonts
                // only on the level, lock and point texts.
                if (
                InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean &&
                InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
                {
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().LockSetText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageIndexShadowText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageIndexText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageNameShadowText.font = InsDonDestroy.Ins.NormalFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageNameText.font = InsDonDestroy.Ins.NormalFont;
                }
                else if (
                    InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean ||
                    InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.English)
                {
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().LockSetText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageIndexShadowText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageIndexText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageNameShadowText.font = InsDonDestroy.Ins.KoreanFont;
                    g.GetComponent<StageSubDivisionCardManager>().StageNameText.font = InsDonDestroy.Ins.KoreanFont;
                }

                // Appending here, inside the step loop, is what makes the list step-major.
                StageSubDivisionCardList.Add(g);

            }
        }


        //스테이지 종류별로(쇼핑몰, 해변 등등등) 카드 인폼 리스트 작성        
        for (int i = 0; i < InsDonDestroy.Ins.StageInformList.Count; i++)
        {
            // One list of nine per theme, filled in three blocks of three: step 1 levels 0 to 2,
            // then step 2, then step 3. Every block always adds three objects, developed or not,
            // so positions line up with the cards.
            List<StageCardInformClass> SubList = new List<StageCardInformClass>();


            for (int a = 0; a < 3; a++)
            {
                StageCardInformClass t = new StageCardInformClass();


                // Step 1 data is filled only if at least one of its three levels is developed for
                // this theme. Otherwise the object is added with its defaults, for example a null
                // name and IsStageDeveloped false.
                if (StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepPracticeDevelope ||
                    StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepNormalDevelope ||
                    StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepChallengeDevelope)
                {

                    t.StageName = InsDonDestroy.Ins.StageInformList[i].StageTitle_;

                    t.StageIndex = i;
                    t.StageLevelIndex = a;
                    t.StageStepIndex = 0;
                    // Step 1 score slots are laid out by level in blocks of 100: level 0 at i,
                    // level 1 at i + 100, level 2 at i + 200. Theme 4, for example, reads slots 4,
                    // 104 and 204. A theme index of 100 or more would read into the next level's
                    // block.
                    if (a == 0)
                    {
                        t.StageMaxPercent = InsNonGameData.Ins.aStageStepOneScoreArr[i].Percent;
                        t.StageMaxCoin = InsNonGameData.Ins.aStageStepOneScoreArr[i].Coin;
                        t.StageMaxCrown = InsNonGameData.Ins.aStageStepOneScoreArr[i].Crown;
                        t.IsStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i].IsStageClear;
                        t.IsStageDeveloped = StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepPracticeDevelope;
                        // Level 0 has no earlier level, so its previous-clear gate is simply true.
                        t.IsPreviousStageClear = true;
                    }
                    else if (a == 1)
                    {
                        t.StageMaxPercent = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].Percent;
                        t.StageMaxCoin = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].Coin;
                        t.StageMaxCrown = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].Crown;
                        t.IsStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].IsStageClear;
                        t.IsStageDeveloped = StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepNormalDevelope;
                        // Each level records the develop and clear state of the level before it.
                        // Level 2 also records the level two before, all from the same step's
                        // flags and slots.
                        t.IsPreviosStageDeveloped = StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepPracticeDevelope;
                        t.IsPreviousStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i].IsStageClear;
                    }
                    else if (a == 2)
                    {
                        t.StageMaxPercent = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].Percent;
                        t.StageMaxCoin = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].Coin;
                        t.StageMaxCrown = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].Crown;
                        t.IsStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].IsStageClear;
                        t.IsStageDeveloped = StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepChallengeDevelope;
                        t.IsPreviosStageDeveloped = StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepNormalDevelope;
                        t.IsPreviousStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].IsStageClear;
                        t.IsPpreviousStageDeveloped = StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepPracticeDevelope;
                        t.IsPpreviousStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i].IsStageClear;
                    }
                }
                else
                {

                }
              

                SubList.Add(t);

            }
            // Step 2 has no develop gate: all three objects are always filled. The values come
            // from per-level getters and arrays, not from score slots.
            for (int a = 0; a < 3; a++)
            {
                StageCardInformClass t = new StageCardInformClass();

                // Name and indexes are always set in step 2. In steps 1 and 3 they stay at their
                // defaults when the step is undeveloped.
                t.StageName = InsDonDestroy.Ins.StageInformList[i].StageTitle_;
 

                t.StageIndex = i;
                t.StageLevelIndex = a;
                t.StageStepIndex = 1;

                if (a == 0)
                {
                    t.StageMaxPercent = InsNonGameData.Ins.getEasyStageMaxPercent(i);
                    t.StageMaxCoin = InsNonGameData.Ins.getEasyStageMaxCoin(i);
                    t.StageMaxCrown = InsNonGameData.Ins.getEasyStageMaxCrown(i);
                    t.IsStageClear = InsNonGameData.Ins.aEasyEachStageClear[i];

                    t.IsPreviousStageClear = true;
                    // The develop flags for step 2 come from StageLevelDevelopInformList, not from
                    // StageDevelopementManager.
                    t.IsStageDeveloped = InsDonDestroy.Ins.StageLevelDevelopInformList[i].IsEasyStageDeveloped;
                }
                else if (a == 1)
                {
                    // Normal-level progress comes from InsCommon getters keyed by theme index;
                    // Easy and Hard read InsNonGameData.
                    t.StageMaxPercent = InsCommon.Ins.getStageMaxPercent(i);
                    t.StageMaxCoin = InsCommon.Ins.getStageMaxCoin(i);
                    t.StageMaxCrown = InsCommon.Ins.getStageMaxCrown(i);

                    t.IsStageClear = InsCommon.Ins.getEachStageIsClear(i);

                    // Normal is gated on Easy being cleared and Hard on Normal. Hard also records
                    // Easy as the level two before.
                    t.IsPreviousStageClear = InsNonGameData.Ins.aEasyEachStageClear[i];
                    t.IsStageDeveloped = InsDonDestroy.Ins.StageLevelDevelopInformList[i].IsNormalStageDeveloped;
                    t.IsPreviosStageDeveloped = InsDonDestroy.Ins.StageLevelDevelopInformList[i].IsEasyStageDeveloped;
                }
                else
                {
                    t.StageMaxPercent = InsNonGameData.Ins.getHardStageMaxPercent(i);
                    t.StageMaxCoin = InsNonGameData.Ins.getHardStageMaxCoin(i);
                    t.StageMaxCrown = InsNonGameData.Ins.getHardStageMaxCrown(i);
                    t.IsStageClear = InsNonGameData.Ins.aHardEachStageClear[i];

                    t.IsPreviousStageClear = InsCommon.Ins.getEachStageIsClear(i);
                    t.IsStageDeveloped = InsDonDestroy.Ins.StageLevelDevelopInformList[i].IsHardStageDeveloped;
                    t.IsPreviosStageDeveloped = InsDonDestroy.Ins.StageLevelDevelopInformList[i].IsNormalStageDeveloped;
                    t.IsPpreviousStageDeveloped = InsDonDestroy.Ins.StageLevelDevelopInformList[i].IsEasyStageDeveloped;
                    t.IsPpreviousStageClear = InsNonGameData.Ins.aEasyEachStageClear[i];
                }

              

                SubList.Add(t);

            }
            // Step 3 mirrors step 1. It reads IsStepThirdDevelopeList and aStageStepThirdScoreArr
            // with the same 0, 100 and 200 offsets.
            for (int a = 0; a < 3; a++)
            {
                StageCardInformClass t = new StageCardInformClass();

                if (StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepPracticeDevelope ||
                    StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepNormalDevelope ||
                    StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepChallengeDevelope)
                {

                    t.StageName = InsDonDestroy.Ins.StageInformList[i].StageTitle_;
                  

                    t.StageIndex = i;
                    t.StageLevelIndex = a;
                    t.StageStepIndex = 2;
                    if (a == 0)
                    {
                        t.StageMaxPercent = InsNonGameData.Ins.aStageStepThirdScoreArr[i].Percent;
                        t.StageMaxCoin = InsNonGameData.Ins.aStageStepThirdScoreArr[i].Coin;
                        t.StageMaxCrown = InsNonGameData.Ins.aStageStepThirdScoreArr[i].Crown;
                        t.IsStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i].IsStageClear;
                        t.IsStageDeveloped = StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepPracticeDevelope;
                        t.IsPreviousStageClear = true;
                    }
                    else if (a == 1)
                    {
                        t.StageMaxPercent = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].Percent;
                        t.StageMaxCoin = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].Coin;
                        t.StageMaxCrown = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].Crown;
                        t.IsStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].IsStageClear;
                        t.IsStageDeveloped = StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepNormalDevelope;
                        t.IsPreviosStageDeveloped = StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepPracticeDevelope;
                        t.IsPreviousStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i].IsStageClear;
                    }
                    else
                    {
                        t.StageMaxPercent = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].Percent;
                        t.StageMaxCoin = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].Coin;
                        t.StageMaxCrown = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].Crown;
                        t.IsStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].IsStageClear;
                        t.IsStageDeveloped = StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepChallengeDevelope;
                        t.IsPreviosStageDeveloped = StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepNormalDevelope;
                        t.IsPreviousStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].IsStageClear;
                        t.IsPpreviousStageDeveloped = StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepPracticeDevelope;
                        t.IsPpreviousStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i].IsStageClear;
                    }
                }
                else
                {

                }



               
                // Added even when undeveloped, so each theme's list always holds exactly nine
                // objects.
                SubList.Add(t);

            }
            // Keyed by list position i. nextTheme and previousTheme look the list up through the
            // StageIndex field, so the two values must agree.
            StageCardInformListDic.Add(i, SubList);




        }

        // Applies current-language texts and fonts to the cards and labels just built, including
        // fonts on the point texts not set above.
        stageSubDivisionLanguageChange();
        
    }

    /// <summary>
    /// Only StageIndex reaches StagePlay, shifted by one: theme 0 plays stage 1, and Level does not
    /// change the call. GameObject.Find searches the scene by name on every call and returns null
    /// if no object is named StageManager.
    /// </summary>
    public void selectStage(int StageIndex ,int Level)
    {





        GameObject.Find("StageManager").GetComponent<StageManager>().StagePlay(StageIndex + 1);


    }

    public void selectStageForNewVersion(int StageIndex) //새 버전 대응
    {
        // Same call as selectStage, without the level argument: theme index 3 plays stage 4.
        GameObject.Find("StageManager").GetComponent<StageManager>().StagePlay(StageIndex + 1);
    }



    public void selectTheme()
    {

    }



    /// <summary>
    /// Shows the theme at StageInformList position ThemeIndex directly. There is no unlock check,
    /// no scroll move and no music change.
    /// </summary>
    public void sortingTheme(int ThemeIndex)
    {
        SelectThemeIndex = ThemeIndex;
        // SortingIndex is read from the chosen theme, so a later nextTheme or previousTheme call
        // continues from this theme's display position.
        SortingIndex = InsDonDestroy.Ins.StageInformList[SelectThemeIndex].StageSortIndex;




        // Both title texts take the theme name, with English fallback, and then the font by the
        // usual rule.
        if (LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
        {
            ThemeText.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)InsDonDestroy.Ins.SystemLanguage_];
            ThemeText_S.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)InsDonDestroy.Ins.SystemLanguage_];
        }
        else
        {
            ThemeText.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)SystemLanguage.English];
            ThemeText_S.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)SystemLanguage.English];
        }



        if (InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean &&
              InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
        {
            ThemeText.font = InsDonDestroy.Ins.NormalFont;
            ThemeText_S.font = InsDonDestroy.Ins.NormalFont;
        }
        else if (
            InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean ||
            InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.English)
        {
            ThemeText.font = InsDonDestroy.Ins.KoreanFont;
            ThemeText_S.font = InsDonDestroy.Ins.KoreanFont;
        }




        // Binds card k to info k of the theme. The theme's list must hold at least as many entries
        // as there are cards; the build guarantees this with nine each.
        for (int i=0;i<StageSubDivisionCardList.Count;i++)
        {
            StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().setcardInform(StageCardInformListDic[SelectThemeIndex][i]);
        }
    }

    /// <summary>
    /// Advances SortingIndex with wrap-around, finds the theme displayed at that position and shows
    /// it if it is unlocked. A locked theme is skipped by calling this method again.
    /// </summary>
    public void nextTheme()
    {


        SortingIndex++;
        // Wraps after the last position. With 5 themes, sort index 4 becomes 5, which exceeds 4,
        // so it resets to 0.
        if (SortingIndex > InsDonDestroy.Ins.StageInformList.Count - 1)
        {
            SortingIndex = 0;
        }

        // Linear search for the theme whose StageSortIndex matches. If several match, the last one
        // wins; if none matches, SelectThemeIndex keeps its previous value.
        for (int i=0;i< InsDonDestroy.Ins.StageInformList.Count;i++)
        {
            if (InsDonDestroy.Ins.StageInformList[i].StageSortIndex == SortingIndex)
            {
             
                SelectThemeIndex = InsDonDestroy.Ins.StageInformList[i].StageIndex; //최대한 서버의 ndex 번호에 맞춰서 데이터 저장하기때문에 스테이지 인덱스를 넣어줘도 된다. 
            }

        }




        // A theme is shown if either unlock getter returns true for it.
        if (InsCommon.Ins.getStageInfiniteUnLock(SelectThemeIndex) || InsCommon.Ins.getStageNowUnLock(SelectThemeIndex))
        {
            if (LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
            {
                ThemeText.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)InsDonDestroy.Ins.SystemLanguage_];
                ThemeText_S.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)InsDonDestroy.Ins.SystemLanguage_];
            }
            else
            {
                ThemeText.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)SystemLanguage.English];
                ThemeText_S.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)SystemLanguage.English];
            }





            // The scroll page equals the sort index, so the pages must be arranged in display
            // order. CurrentPage is set before GoToScreen moves the view, and Find looks up the
            // object by name twice.
            GameObject.Find("Stage Scroll Snap").GetComponent<HorizontalScrollSnap>().CurrentPage = SortingIndex;
            GameObject.Find("Stage Scroll Snap").GetComponent<HorizontalScrollSnap>().GoToScreen(SortingIndex);

            // The clip name is built from the sort index, so index 2 gives Stg2BGM and the music
            // follows display position, not theme index. Nothing restarts when background sound is
            // off or that clip is already playing.
            if (InsCommon.Ins.isBgSoundFunc && AudioController.IsPlaying("Stg" + SortingIndex.ToString() + "BGM") == false)
            {

                AudioController.StopMusic();
                AudioController.PlayMusic("Stg" + SortingIndex.ToString() + "BGM");
            }

            // Rebinds all cards to the info objects of the newly selected theme.
            for (int i = 0; i < StageSubDivisionCardList.Count; i++)
            {
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().setcardInform(StageCardInformListDic[SelectThemeIndex][i]);
            }
        }
        else
        {
            // Each locked theme adds one nested call that starts from the already advanced
            // SortingIndex, so a run of locked themes is passed over in order.
            nextTheme();
        }
      



    }


    /// <summary>
    /// Mirror of nextTheme that moves backwards. With 5 themes, sort index 0 becomes -1 and wraps
    /// to 4.
    /// </summary>
    public void previousTheme()
    {
        SortingIndex--;
        if (SortingIndex < 0)
        {
            SortingIndex = InsDonDestroy.Ins.StageInformList.Count - 1;
        }
        // Same search as in nextTheme. The StageIndex read here must equal the theme's list
        // position for the lookups below.
        for (int i = 0; i < InsDonDestroy.Ins.StageInformList.Count; i++)
        {
            if (InsDonDestroy.Ins.StageInformList[i].StageSortIndex == SortingIndex)
            {
                SelectThemeIndex = InsDonDestroy.Ins.StageInformList[i].StageIndex;
            }
        }


        if (InsCommon.Ins.getStageInfiniteUnLock(SelectThemeIndex) || InsCommon.Ins.getStageNowUnLock(SelectThemeIndex))
        {
            if (LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
            {
                ThemeText.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)InsDonDestroy.Ins.SystemLanguage_];
                ThemeText_S.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)InsDonDestroy.Ins.SystemLanguage_];
            }
            else
            {
                ThemeText.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)SystemLanguage.English];
                ThemeText_S.text = LanguageDictionary.Ins.StageNameDicList[SelectThemeIndex][(int)SystemLanguage.English];
            }





            // Scroll and music follow the sort index, as in nextTheme.
            GameObject.Find("Stage Scroll Snap").GetComponent<HorizontalScrollSnap>().CurrentPage = SortingIndex;
            GameObject.Find("Stage Scroll Snap").GetComponent<HorizontalScrollSnap>().GoToScreen(SortingIndex);

            if (InsCommon.Ins.isBgSoundFunc && AudioController.IsPlaying("Stg" + SortingIndex.ToString() + "BGM") == false)
            {

                AudioController.StopMusic();
                AudioController.PlayMusic("Stg" + SortingIndex.ToString() + "BGM");
            }

            for (int i = 0; i < StageSubDivisionCardList.Count; i++)
            {
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().setcardInform(StageCardInformListDic[SelectThemeIndex][i]);
            }
        }
        else
        {
            // Skips a locked theme by stepping back again.
            previousTheme();
        }
     

    }


    /// <summary>
    /// Rewrites the score and clear fields of the info objects built by initSubDivisionStageCard,
    /// in place, for every theme. Those dictionary entries must exist, or the indexer throws
    /// KeyNotFoundException. Names, indexes and develop flags are left alone, and no card is
    /// rebound here; sortingTheme, nextTheme or previousTheme pass the objects to setcardInform.
    /// </summary>
    public void refreshStageInform()
    {


        //스테이지 종류별로(쇼핑몰, 해변 등등등) 카드 인폼 리스트 작성        
        for (int i = 0; i < InsDonDestroy.Ins.StageInformList.Count; i++)
        {
        



            for (int a = 0; a < 3; a++)
            {
                

                // Step 1 entries, at positions 0 to 2, are updated only under the same develop
                // gate as at build time. If the gate is still closed they keep their defaults.
                if (StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepPracticeDevelope ||
                    StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepNormalDevelope ||
                    StageDevelopementManager.Ins.IsStepOneDevelopeList[i].IsStepChallengeDevelope)
                {
                    // Level 0 updates only scores and clear state; its previous-clear gate stays
                    // true from the build.
                    if (a == 0)
                    {
                        StageCardInformListDic[i][a].StageMaxPercent = InsNonGameData.Ins.aStageStepOneScoreArr[i].Percent;
                        StageCardInformListDic[i][a].StageMaxCoin = InsNonGameData.Ins.aStageStepOneScoreArr[i].Coin;
                        StageCardInformListDic[i][a].StageMaxCrown = InsNonGameData.Ins.aStageStepOneScoreArr[i].Crown;
                        StageCardInformListDic[i][a].IsStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i].IsStageClear;
                      
                    }
                    else if (a == 1)
                    {
                        StageCardInformListDic[i][a].StageMaxPercent = InsNonGameData.Ins.aStageStepOneScoreArr[i+100].Percent;
                        StageCardInformListDic[i][a].StageMaxCoin = InsNonGameData.Ins.aStageStepOneScoreArr[i+100].Coin;
                        StageCardInformListDic[i][a].StageMaxCrown = InsNonGameData.Ins.aStageStepOneScoreArr[i+100].Crown;
                        StageCardInformListDic[i][a].IsStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].IsStageClear;
                        // Previous-clear gates use the same slot offsets as the build: level 1
                        // looks at slot i, and level 2 looks at i + 100 and, two back, at i.
                        StageCardInformListDic[i][a].IsPreviousStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i].IsStageClear;
                    }
                    else
                    {
                        StageCardInformListDic[i][a].StageMaxPercent = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].Percent;
                        StageCardInformListDic[i][a].StageMaxCoin = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].Coin;
                        StageCardInformListDic[i][a].StageMaxCrown = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].Crown;
                        StageCardInformListDic[i][a].IsStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i + 200].IsStageClear;
                        StageCardInformListDic[i][a].IsPreviousStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i + 100].IsStageClear;
                        StageCardInformListDic[i][a].IsPpreviousStageClear = InsNonGameData.Ins.aStageStepOneScoreArr[i].IsStageClear;
                    }
                }
                else
                {

                }




                

            }
         

            // Step 2 occupies entries 3 to 5 of each theme's list, so level a maps to index a + 3.
            for (int a = 0; a < 3; a++)
            {
              

                // Easy has no previous gate to refresh. Normal and Hard refresh theirs from the
                // same sources the build used.
                if (a == 0)
                {
                    StageCardInformListDic[i][a + 3].StageMaxPercent = InsNonGameData.Ins.getEasyStageMaxPercent(i);
                    StageCardInformListDic[i][a + 3].StageMaxCoin = InsNonGameData.Ins.getEasyStageMaxCoin(i);
                    StageCardInformListDic[i][a + 3].StageMaxCrown = InsNonGameData.Ins.getEasyStageMaxCrown(i);
                    StageCardInformListDic[i][a + 3].IsStageClear = InsNonGameData.Ins.aEasyEachStageClear[i];

                  
                }
                else if (a == 1)
                {
                    StageCardInformListDic[i][a + 3].StageMaxPercent = InsCommon.Ins.getStageMaxPercent(i);
                    StageCardInformListDic[i][a + 3].StageMaxCoin = InsCommon.Ins.getStageMaxCoin(i);
                    StageCardInformListDic[i][a + 3].StageMaxCrown = InsCommon.Ins.getStageMaxCrown(i);
                    StageCardInformListDic[i][a + 3].IsStageClear = InsCommon.Ins.getEachStageIsClear(i);

                    StageCardInformListDic[i][a + 3].IsPreviousStageClear = InsNonGameData.Ins.aEasyEachStageClear[i];
                }
                else
                {
                    StageCardInformListDic[i][a + 3].StageMaxPercent = InsNonGameData.Ins.getHardStageMaxPercent(i);
                    StageCardInformListDic[i][a + 3].StageMaxCoin = InsNonGameData.Ins.getHardStageMaxCoin(i);
                    StageCardInformListDic[i][a + 3].StageMaxCrown = InsNonGameData.Ins.getHardStageMaxCrown(i);
                    StageCardInformListDic[i][a + 3].IsStageClear = InsNonGameData.Ins.aHardEachStageClear[i];

                    StageCardInformListDic[i][a + 3].IsPreviousStageClear = InsCommon.Ins.getEachStageIsClear(i);
                    StageCardInformListDic[i][a + 3].IsPpreviousStageClear = InsNonGameData.Ins.aEasyEachStageClear[i];
                }

                
            }
            // Step 3 occupies entries 6 to 8, so level a maps to index a + 6.
            for (int a = 0; a < 3; a++)
            {
                

                // Same gate as at build time, on the step 3 develop flags.
                if (StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepPracticeDevelope ||
                    StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepNormalDevelope ||
                    StageDevelopementManager.Ins.IsStepThirdDevelopeList[i].IsStepChallengeDevelope)
                {
                    if (a == 0)
                    {
                        // Step 3 scores use the same offsets, so level 2 of theme 1 reads slot
                        // 201.
                        StageCardInformListDic[i][a + 6].StageMaxPercent = InsNonGameData.Ins.aStageStepThirdScoreArr[i].Percent;
                        StageCardInformListDic[i][a + 6].StageMaxCoin = InsNonGameData.Ins.aStageStepThirdScoreArr[i].Coin;
                        StageCardInformListDic[i][a + 6].StageMaxCrown = InsNonGameData.Ins.aStageStepThirdScoreArr[i].Crown;
                        StageCardInformListDic[i][a + 6].IsStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i].IsStageClear;
                    
                    }
                    else if (a == 1)
                    {
                        StageCardInformListDic[i][a + 6].StageMaxPercent = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].Percent;
                        StageCardInformListDic[i][a + 6].StageMaxCoin = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].Coin;
                        StageCardInformListDic[i][a + 6].StageMaxCrown = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].Crown;
                        StageCardInformListDic[i][a + 6].IsStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].IsStageClear;
                        StageCardInformListDic[i][a + 6].IsPreviousStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i].IsStageClear;
                    }
                    else
                    {
                        StageCardInformListDic[i][a + 6].StageMaxPercent = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].Percent;
                        StageCardInformListDic[i][a + 6].StageMaxCoin = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].Coin;
                        StageCardInformListDic[i][a + 6].StageMaxCrown = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].Crown;
                        StageCardInformListDic[i][a + 6].IsStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 200].IsStageClear;
                        StageCardInformListDic[i][a + 6].IsPreviousStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i + 100].IsStageClear;
                        StageCardInformListDic[i][a + 6].IsPpreviousStageClear = InsNonGameData.Ins.aStageStepThirdScoreArr[i].IsStageClear;
                    }
                }
                else
                {

                }




              

            }
         

        }



    }


    /// <summary>
    /// Handler for LobbyManager.OnChange, also run at the end of the build. For each card it sets
    /// fonts, the level name and the point texts; then the step labels' text and font; then only
    /// the title fonts, since the title text is written by the theme selectors. Before the build,
    /// with empty lists, only the title fonts change.
    /// </summary>
    public void stageSubDivisionLanguageChange()
    {
        // Card i has level i % 3 because of the step-major order: card 5 is level 2, and card 3 is
        // level 0.
        for (int i = 0; i < StageSubDivisionCardList.Count; i++)
        {
            if (
              InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean &&
              InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
            {
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelText.font = InsDonDestroy.Ins.NormalFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.font = InsDonDestroy.Ins.NormalFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().LockSetText.font = InsDonDestroy.Ins.NormalFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.font = InsDonDestroy.Ins.NormalFont;
                // The point-count and revive-possibility children get their fonts only here, not
                // in the build.
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
            }
            else
            {
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelText.font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().LockSetText.font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
            }

            // Level name with English fallback, as in the build.
            if (LanguageDictionary.Ins.aStageLevelLanguageList[i%3].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
            {
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i%3][(int)InsDonDestroy.Ins.SystemLanguage_];
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i%3][(int)InsDonDestroy.Ins.SystemLanguage_];
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().LockSetText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i%3][(int)InsDonDestroy.Ins.SystemLanguage_];
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i % 3][(int)InsDonDestroy.Ins.SystemLanguage_];
            }
            else
            {
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i%3][(int)SystemLanguage.English];
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelShadowText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i%3][(int)SystemLanguage.English];
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().LockSetText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i%3][(int)SystemLanguage.English];
                StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().IsntPassExStageText.text = LanguageDictionary.Ins.aStageLevelLanguageList[i % 3][(int)SystemLanguage.English];
            }
          


            // Level 0 point texts get the same choices as in the build.
            if (i % 3 == 0)
            {
                if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
                {
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "많음";
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "많음";
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = "제한없음";
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = "제한없음";
                }
                else
                {
                    if (LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                    {
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)InsDonDestroy.Ins.SystemLanguage_];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)InsDonDestroy.Ins.SystemLanguage_];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)InsDonDestroy.Ins.SystemLanguage_];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)InsDonDestroy.Ins.SystemLanguage_];
                    }
                    else
                    {
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)SystemLanguage.English];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.aNumberOfPracticeRevivePointLanguage[(int)SystemLanguage.English];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)SystemLanguage.English];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0][(int)SystemLanguage.English];
                    }
                }
              











            }
            else if (i % 3 == 1)
            {

                // Level 1 point texts: Korean gets fixed strings; other languages get "2" and
                // entry 1 of ModeRevivepossibilityLanguageDicList, in the current language or in
                // English.
                if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
                {
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "2군데";
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "2군데";
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = "각 6회";
                    StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = "각 6회";
                }
                else
                {
                    if (LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[0].ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                    {
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "2";
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "2";
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[1][(int)InsDonDestroy.Ins.SystemLanguage_];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[1][(int)InsDonDestroy.Ins.SystemLanguage_];
                    }
                    else
                    {
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text = "2";
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointNumObject.transform.GetChild(1).GetComponent<Text>().text = "2";
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[1][(int)SystemLanguage.English];
                        StageSubDivisionCardList[i].GetComponent<StageSubDivisionCardManager>().StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text = LanguageDictionary.Ins.ModeRevivepossibilityLanguageDicList[1][(int)SystemLanguage.English];
                    }
                }
                

            }
            else
            {

            }
        }

        // Label i gets suffix i % 3 + 1. With three labels this gives 1, 2 and 3, the same numbers
        // the build used.
        for (int i = 0; i < StepTextList.Count; i++)
        {
            if (LanguageDictionary.Ins.aStepLanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
            {
                if (i % 3 == 0)
                {
                    StepTextList[i].GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_] + " 1";
                }
                else if (i % 3 == 1)
                {
                    StepTextList[i].GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_] + " 2";
                }
                else
                {
                    StepTextList[i].GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_] + " 3";
                }
            }
            else
            {
                if (i % 3 == 0)
                {
                    StepTextList[i].GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)SystemLanguage.English] + " 1";
                }
                else if (i % 3 == 1)
                {
                    StepTextList[i].GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)SystemLanguage.English] + " 2";
                }
                else
                {
                    StepTextList[i].GetComponent<Text>().text = LanguageDictionary.Ins.aStepLanguageDic[(int)SystemLanguage.English] + " 3";
                }
            }
            

            // Step labels follow the same font rule as the cards.
            if (
               InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean &&
              InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
            {
                StepTextList[i].GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
            }
            else
            {
                StepTextList[i].GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
            }
        }


        // Title fonts follow the same rule. Their text stays as it is until a theme is selected
        // again.
        if (
                 InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean &&
             InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
        {
            ThemeText.font = InsDonDestroy.Ins.NormalFont;
            ThemeText_S.font = InsDonDestroy.Ins.NormalFont;
        }
        else
        {
            ThemeText.font = InsDonDestroy.Ins.KoreanFont;
            ThemeText_S.font = InsDonDestroy.Ins.KoreanFont;

        }
      
    }

    /// <summary>
    /// Deactivates every card without destroying it; the lists and info objects stay intact. No
    /// method in this class activates the cards again.
    /// </summary>
    public void disableAllCard()
    {
        for(int i = 0; i < StageSubDivisionCardList.Count; i++)
        {
            StageSubDivisionCardList[i].SetActive(false);
        }
    }
   

}
