/*
 * Checks the lobby's stage select: building the cards, labels in each language, scores, locks and
 * crowns, paging through themes with the scroll snap and music, and starting or leaving a stage.
 * The constructor builds the persistent objects, a StageDevelopementManager whose step-one
 * challenge is undeveloped only for stage 1, and a StageManager. BuildSelect wires
 * StageSubDivisionManager with a card prefab and a step-label prefab, activates it, adds an
 * eight-page HorizontalScrollSnap that is not assigned to any field, and runs one frame. The card
 * parent then holds twelve children in groups of four, a step label followed by its three cards,
 * which Card and StepLabel index into.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

/// <summary>
/// The lobby's stage select: the persistent objects, a StageDevelopementManager, "StageManager",
/// the stage-select manager with its card and step-text prefabs, and "Stage Scroll Snap".
/// </summary>
public class StageTests : SceneTest
{
    readonly InsDonDestroy ins;
    readonly StageDevelopementManager develop;
    StageSubDivisionManager select;
    GameObject cardParent;
    HorizontalScrollSnap snap;

    public StageTests()
    {
        ins = Persistent();
        var g = Make("StageDevelopementManager", active: false);
        develop = g.AddComponent<StageDevelopementManager>();
        for (int i = 0; i < 8; i++)
        {
            // Only stage 1 leaves its step-one challenge undeveloped, which the theme test sees as
            // the lock on Card(2) for stage 1.
            develop.IsStepOneDevelopeList.Add(new StageDevelopementManager.StepDevelopInform { IsStepPracticeDevelope = true, IsStepNormalDevelope = true, IsStepChallengeDevelope = i != 1 });
            develop.IsStepThirdDevelopeList.Add(new StageDevelopementManager.StepDevelopInform { IsStepPracticeDevelope = true, IsStepNormalDevelope = true, IsStepChallengeDevelope = true });
        }
        g.SetActive(true);
        Add<StageManager>("StageManager");
    }

    static T Part<T>(GameObject card, string name) where T : Component { return Add<T>(name, card); }

    /// <summary>
    /// A prefab with every part the card manager writes: nine crown objects, and two point objects
    /// that each hold two Text children.
    /// </summary>
    static GameObject CardPrefab()
    {
        var card = Host.Prefab(new GameObject("StageSubDivision"));
        var c = card.AddComponent<StageSubDivisionCardManager>();
        c.TopImage = Part<Image>(card, "Top").gameObject;
        c.BottomImage = Part<Image>(card, "Bottom").gameObject;
        c.StageNameText = Part<Text>(card, "Name");
        c.StageNameShadowText = Part<Text>(card, "NameS");
        c.StageIndexText = Part<Text>(card, "Index");
        c.StageIndexShadowText = Part<Text>(card, "IndexS");
        c.StageLevelText = Part<Text>(card, "Level");
        c.StageLevelShadowText = Part<Text>(card, "LevelS");
        c.StageMaxPercentText = Part<Text>(card, "Percent");
        c.StageMaxPercentShadowText = Part<Text>(card, "PercentS");
        c.StageMaxCoinText = Part<Text>(card, "Coin");
        c.StageMaxCoinShadowText = Part<Text>(card, "CoinS");
        c.StageMaxCrownSet = Make("Crowns", card);
        for (int i = 0; i < 9; i++) Make("Crown" + i, c.StageMaxCrownSet);
        c.LockSet = Make("Lock", card);
        c.LockSetText = Part<Text>(c.LockSet, "LockText");
        c.IsntPassExStage = Make("NotPassed", card);
        c.IsntPassExStageText = Part<Text>(c.IsntPassExStage, "NotPassedText");
        c.StageLevelPointNumObject = Make("PointNum", card);
        c.StageLevelPointPossibilityObject = Make("PointPossibility", card);
        foreach (var o in new[] { c.StageLevelPointNumObject, c.StageLevelPointPossibilityObject })
        {
            Part<Text>(o, "A");
            Part<Text>(o, "B");
        }
        return card;
    }

    void BuildSelect()
    {
        cardParent = Make("Cards");
        select = Make("StageSelect", active: false).AddComponent<StageSubDivisionManager>();
        select.StageSubDivision = CardPrefab();
        select.StepText = Host.Prefab(new GameObject("StepText"));
        select.StepText.AddComponent<Text>();
        select.SubDisivionCardParent = cardParent;
        select.TopColor = new Color(1, 1, 0);
        select.EasyBottomColor = new Color(0, 1, 0);
        select.NormalBottomColor = new Color(0, 0, 1);
        select.HardBottomColor = new Color(1, 0, 0);
        select.ThemeText = Add<Text>("Theme");
        select.ThemeText_S = Add<Text>("ThemeS");
        select.gameObject.SetActive(true);
        var snapObject = Make("Stage Scroll Snap");
        snap = snapObject.AddComponent<HorizontalScrollSnap>();
        snap.Content = Make("Pages", snapObject).transform;
        for (int i = 0; i < 8; i++) Make("Page" + i, snap.Content.gameObject);
        Host.Step();
    }

    /// <summary>
    /// Skips the step labels: card i sits at i / 3 × 4 + 1 + i % 3. For example Card(5) is step 2's
    /// third card, child 1 × 4 + 1 + 2 = 7, and StepLabel(2) is child 8.
    /// </summary>
    StageSubDivisionCardManager Card(int i) { return cardParent.transform.GetChild(i / 3 * 4 + 1 + i % 3).GetComponent<StageSubDivisionCardManager>(); }
    Text StepLabel(int step) { return cardParent.transform.GetChild(step * 4).GetComponent<Text>(); }

    // ---- 1. Stage-select screen

    [Fact]
    public void StartBuildsThreeStepLabelsAndNineLabelledCards()
    {
        // One frame after activation the select screen has three step labels and nine cards. The
        // labels are English in the Korean font, the level words and limits are filled in, the
        // cards are coloured by level, and each card is scaled to 0.62.
        BuildSelect();
        Assert.Equal(12, cardParent.transform.childCount);
        Assert.Equal(new[] { "Step 1", "Step 2", "Step 3" }, new[] { StepLabel(0).text, StepLabel(1).text, StepLabel(2).text });
        Assert.Same(ins.KoreanFont, StepLabel(0).font);
        Assert.Equal(new[] { "Practice", "Basic", "Challenge" }, new[] { Card(3).StageLevelText.text, Card(4).StageLevelText.text, Card(5).LockSetText.text });
        Assert.Equal("a lot", Card(0).StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("No limit", Card(6).StageLevelPointPossibilityObject.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("2", Card(1).StageLevelPointNumObject.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("6 times", Card(1).StageLevelPointPossibilityObject.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(new Color(1, 1, 0), Card(8).TopImage.GetComponent<Image>().color);
        Assert.Equal(new Color(0, 0, 1), Card(7).BottomImage.GetComponent<Image>().color);
        Assert.Equal(new Color(1, 0, 0), Card(2).BottomImage.GetComponent<Image>().color);
        Assert.Equal(new Vector3(0.62f, 0.62f, 0.62f), Card(0).transform.localScale);
    }

    [Fact]
    public void OtherLanguagesGetTheirTextOrEnglishAndTheNormalFont()
    {
        // Japanese is set on both the host and the persistent object before the build; French, set
        // later, has no text and falls back to English in the normal font.
        Host.SetLanguage(SystemLanguage.Japanese);
        ins.SystemLanguage_ = SystemLanguage.Japanese;
        BuildSelect();
        Assert.Equal("ステップ 2", StepLabel(1).text);
        Assert.Equal("練習", Card(0).StageLevelText.text);
        Assert.Same(ins.NormalFont, Card(0).StageNameText.font);

        ins.SystemLanguage_ = SystemLanguage.French;
        select.stageSubDivisionLanguageChange();
        Assert.Equal("Step 3", StepLabel(2).text);
        Assert.Equal("Basic", Card(4).StageLevelShadowText.text);
        Assert.Same(ins.NormalFont, StepLabel(2).font);
    }

    [Fact]
    public void SortingThemeFillsTitleAndCardsWithScoresLocksAndCrowns()
    {
        // Score slots are stage + 100 × level: slot 1 is stage 1 Practice on Card(0), and slot 101
        // is stage 1 Basic on Card(1).
        var scores = InsNonGameData.Ins.aStageStepOneScoreArr;
        scores[1] = new InsNonGameData.StageScore { Percent = 0.456f, Coin = 150, Crown = 2, IsStageClear = false };
        scores[101].Percent = 1.3f;
        InsNonGameData.Ins.aEasyStageMaxCoin[1] = 42;
        InsCommon.Ins.aStageMaxCrown[1] = 1;
        BuildSelect();
        select.sortingTheme(1);
        Assert.Equal("Fantasy War2", select.ThemeText.text);
        Assert.Equal("Stage1", Card(0).StageNameText.text);
        // 0.456 shows as 46%, 1.3 is capped at 100%, and 150 coins show as 100.
        Assert.Equal("46%", Card(0).StageMaxPercentText.text);
        Assert.Equal("100", Card(0).StageMaxCoinShadowText.text);
        var crowns = Card(0).StageMaxCrownSet.transform;
        Assert.Equal(new[] { true, true, false, false, false, true }, new[] { 3, 4, 5, 6, 7, 8 }.Select(i => crowns.GetChild(i).gameObject.activeSelf));
        Assert.Equal("100%", Card(1).StageMaxPercentText.text);
        Assert.False(Card(1).IsntPassExStage.activeSelf);
        Assert.True(Card(2).LockSet.activeSelf && Card(2).IsntPassExStage.activeSelf);
        Assert.Equal("42", Card(3).StageMaxCoinText.text);
        Assert.False(Card(3).LockSet.activeSelf);
        Assert.True(Card(4).IsntPassExStage.activeSelf);
        Assert.True(Card(4).StageMaxCrownSet.transform.GetChild(3).gameObject.activeSelf);
        Assert.True(Card(5).IsntPassExStage.activeSelf);

        // Clearing stage 1 at the easy and common levels, then refreshing, removes the not-passed
        // marks from Card(4) and Card(5).
        InsNonGameData.Ins.aEasyEachStageClear[1] = true;
        InsCommon.Ins.aEachStageIsClear[1] = true;
        select.refreshStageInform();
        select.sortingTheme(1);
        Assert.False(Card(4).IsntPassExStage.activeSelf);
        Assert.False(Card(5).IsntPassExStage.activeSelf);
    }

    [Fact]
    public void RefreshPutsEachStepsScoresOnItsOwnCards()
    {
        BuildSelect();
        // Each source feeds its own card: step one slot 2 goes to Card(0), the easy maximum to
        // Card(3), the common maximum to Card(4), and step three slots 2 and 202 to Card(6) and
        // Card(8).
        InsNonGameData.Ins.aStageStepOneScoreArr[2].Coin = 11;
        InsNonGameData.Ins.aEasyStageMaxCoin[2] = 22;
        InsCommon.Ins.aStageMaxCoin[2] = 23;
        InsNonGameData.Ins.aStageStepThirdScoreArr[2].Coin = 33;
        InsNonGameData.Ins.aStageStepThirdScoreArr[202].Coin = 35;
        select.refreshStageInform();
        select.sortingTheme(2);
        Assert.Equal(new[] { "11", "22", "23", "33", "35" },
            new[] { Card(0), Card(3), Card(4), Card(6), Card(8) }.Select(c => c.StageMaxCoinText.text));
    }

    [Fact]
    public void NextAndPreviousThemeWrapBySortIndexSkipLockedThemesAndSwitchMusic()
    {
        // Stages 1 and 7 swap sort indices and are unlocked, so moving from stage 0 goes to stage
        // 7, then stage 1, then wraps back to 0, skipping the locked stages. The snap page follows
        // the sort index, not the stage index.
        ins.StageInformList[1].StageSortIndex = 7;
        ins.StageInformList[7].StageSortIndex = 1;
        InsCommon.Ins.aStageNowUnLock[7] = true;
        InsCommon.Ins.aStageNowUnLock[1] = true;
        BuildSelect();
        select.sortingTheme(0);

        select.nextTheme();
        Assert.Equal("Food world", select.ThemeText.text);
        Assert.Equal(1, snap.CurrentPage);
        Assert.Equal("Stg1BGM", AudioController.Music);
        select.nextTheme();
        Assert.Equal("Fantasy War2", select.ThemeText_S.text);
        Assert.Equal(7, snap.CurrentPage);
        select.nextTheme();
        Assert.Equal("Mad city2", select.ThemeText.text);
        Assert.Equal(0, snap.CurrentPage);
        select.previousTheme();
        Assert.Equal("Fantasy War2", select.ThemeText.text);
        Assert.Equal("Stage1", Card(0).StageNameText.text);

        InsCommon.Ins.isBgSoundFunc = false;
        select.previousTheme();
        Assert.Equal("Food world", select.ThemeText.text);
        Assert.Equal("Stg7BGM", AudioController.Music);
    }

    [Fact]
    public void ALanguageChangeRelabelsAndDisableAllCardHidesThem()
    {
        BuildSelect();
        var lobby = Add<LobbyManager>("LobbyManager");
        // The language change reaches the select screen through LobbyManager and relabels the step
        // labels and cards in Spanish.
        lobby.changeLanguage((int)SystemLanguage.Spanish);
        Assert.Equal("Paso 1", StepLabel(0).text);
        Assert.Equal("Desafío", Card(8).StageLevelText.text);
        select.disableAllCard();
        Assert.True(Enumerable.Range(0, 9).All(i => !Card(i).gameObject.activeSelf));
    }

    // ---- 2. Starting a stage

    [Fact]
    public void ACardStoresLevelAndStepAndPlaysItsStage()
    {
        BuildSelect();
        select.sortingTheme(3);
        // Card(5) is step 2's challenge card, so level 2 and step 1 are stored and stage 3's scene
        // is loaded; the select object goes with the old scene, while the persistent object stays.
        Card(5).selectSubTheme();
        Assert.Equal(2, ins.aStageLevel);
        Assert.Equal(1, ins.aSelectedStepIndex);
        Assert.Equal(3, InsCommon.Ins.aSelectedStageIndex);
        Assert.Equal("Scene3", Host.ActiveScene);
        Assert.Null(GameObject.Find("StageSelect"));
        Assert.NotNull(GameObject.Find("InsDonDestroy"));
    }

    [Fact]
    public void ButtonsStartStagesByNumberAndTheOldSelectsByNextIndex()
    {
        // startStage takes the stage number directly, so 4 loads Scene4.
        Add<ScrollButtonManager>("Buttons").startStage(4);
        Assert.Equal("Scene4", Host.ActiveScene);
        // The previous load removed the old StageManager, so each call here gets a new one;
        // selectStage(2, 1) and selectStageForNewVersion(5) both load the scene for the next
        // index, Scene3 and Scene6.
        Add<StageManager>("StageManager");
        var select = Add<StageSubDivisionManager>("Select");
        select.selectStage(2, 1);
        Assert.Equal("Scene3", Host.ActiveScene);
        Add<StageManager>("StageManager");
        Add<StageSubDivisionManager>("Select").selectStageForNewVersion(5);
        Assert.Equal("Scene6", Host.ActiveScene);
        Assert.Equal(6, InsCommon.Ins.aSelectedStageIndex);
    }

    // ---- 4. Leaving a stage

    [Fact]
    public void ExitStageGoesHomeAndCloseSetHidesAPanel()
    {
        Add<UIManager>("ManagerSet");
        var buttons = Add<ScrollButtonManager>("Buttons");
        var panel = Make("Pause");
        // closeSet only hides the panel it is given.
        buttons.closeSet(panel);
        Assert.False(panel.activeSelf);
        // exitStage loads scene "1", and the buttons object goes with the old scene.
        buttons.exitStage();
        Assert.Equal("1", Host.ActiveScene);
        Assert.Null(GameObject.Find("Buttons"));
    }
}
