/*
 * Checks rank mode against scores that the constructor posts to RankServer: four for stage 6 and
 * one for stage 0. ButtonStages maps each of the eight table buttons to a stage, and the
 * constructor stores the button position as that stage's StageSortIndex, so button k of the table
 * opens stage ButtonStages[k]. Table builds the rank panel inactive with its buttons, row prefab,
 * rank colours and title, can hand it to a RankManager, registers a character sprite for each
 * index and then activates the panel and runs one frame. The remaining tests cover the rank card's
 * nickname check and stage start, and the score arithmetic of the clear and fail screens.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Rank mode: "RankManager" reading the ranking server stand-in, the rank table with its eight
/// stage buttons and row prefab, the rank card and the result screens.
/// </summary>
public class RankTests : SceneTest
{
    /// <summary>
    /// For example button 2 opens stage 6, the stage with four scores, and button 0 opens stage 0,
    /// which has one.
    /// </summary>
    static readonly int[] ButtonStages = { 0, 1, 6, 2, 7, 4, 5, 3 };
    readonly InsDonDestroy ins;

    public RankTests()
    {
        ins = Persistent();
        for (int k = 0; k < 8; k++) ins.StageInformList[ButtonStages[k]].StageSortIndex = k;
        // The fourth argument is split on slashes: its first part becomes the row's NationCode and
        // its last picks the character sprite, so "US/Bob/5" shows nation US and Face5.
        RankServer.PostScore(6, "amy", 700, "KR/Amy/2", "Amy");
        RankServer.PostScore(6, "bob", 900, "US/Bob/5", "Bob");
        RankServer.PostScore(6, "cid", 300, "JP/Cid/1", "Cid");
        RankServer.PostScore(6, "dan", 100, "FR/Dan/4", "Dan");
        RankServer.PostScore(0, "eve", 50, "KR/Eve/3", "Eve");
    }

    RantableManager Table(bool withManager = true)
    {
        var panel = Make("RankPanel", active: false);
        var table = panel.AddComponent<RantableManager>();
        table.ButtonContentParent = Make("Buttons", panel);
        for (int k = 0; k < 8; k++) Add<Button>("Stage" + k, table.ButtonContentParent);
        table.ContentScrollview = Make("Rows", panel);
        // Registered as a prefab, so the table creates one row from it for each ranking entry.
        var row = Host.Prefab(new GameObject("Row"));
        var r = row.AddComponent<RankingInformManager>();
        r.RankingText = Add<Text>("Rank", row);
        r.NickNameText = Add<Text>("Nick", row);
        r.ScoreText = Add<Text>("Score", row);
        r.CharacterImage = Add<Image>("Character", row);
        r.RankBackgroundImage = Add<Image>("Background", row);
        table.TableContent = row;
        table.FirstColor = new Color(1, 0.8f, 0);
        table.SecondColor = new Color(0.7f, 0.7f, 0.7f);
        table.ThirdColor = new Color(0.6f, 0.3f, 0);
        table.NormalColor = new Color(1, 1, 1);
        table.RankThemeTitleText = Add<Text>("Title", panel);
        // Without a RankManager the panel is never given to one, which the third table test relies
        // on.
        if (withManager) Add<RankManager>("RankManager").RankPanel = panel;
        panel.SetActive(true);
        // Row images are loaded by the character index taken from each score entry.
        for (int i = 0; i < 8; i++) Host.Resources["CharImage/" + i] = new Sprite("Face" + i);
        Host.Step();
        return table;
    }

    /// <summary>
    /// Rows are taken in order from the scroll content, so index 0 is the best score.
    /// </summary>
    static RankingInformManager Row(RantableManager t, int i) { return t.ContentScrollview.transform.GetChild(i).GetComponent<RankingInformManager>(); }

    // ---- 1. Rank table

    [Fact]
    public void AStageButtonOpensThatStagesRowsBestFirst()
    {
        var table = Table();
        table.gameObject.SetActive(false);
        // Clicking a stage button reactivates the hidden panel and fills it with that stage's
        // rows, highest score first, numbered 1 to 4. The first three rows get the first, second
        // and third colours and the rest the normal colour. The clicked button is disabled while
        // the others stay enabled.
        table.ButtonContentParent.transform.GetChild(2).GetComponent<Button>().onClick.Invoke();
        Assert.True(table.gameObject.activeSelf);
        Assert.Equal(4, table.ContentScrollview.transform.childCount);
        Assert.Equal(new[] { "1", "2", "3", "4" }, Enumerable.Range(0, 4).Select(i => Row(table, i).RankingText.text));
        Assert.Equal(new[] { "900", "700", "300", "100" }, Enumerable.Range(0, 4).Select(i => Row(table, i).ScoreText.text));
        Assert.Equal(new[] { "Bob", "Amy", "Cid", "Dan" }, Enumerable.Range(0, 4).Select(i => Row(table, i).NickNameText.text));
        Assert.Equal("Face5", Row(table, 0).CharacterImage.sprite.name);
        Assert.Equal("US", Row(table, 0).NationCode);
        Assert.Equal(new[] { table.FirstColor, table.SecondColor, table.ThirdColor, table.NormalColor }, Enumerable.Range(0, 4).Select(i => Row(table, i).RankBackgroundImage.color));
        Assert.Equal("Ancient jungle Rank table", table.RankThemeTitleText.text);
        // The English title uses the Korean font, the same font rule as the localized labels.
        Assert.Same(ins.KoreanFont, table.RankThemeTitleText.font);
        Assert.Equal(new[] { true, true, false, true, true, true, true, true }, Enumerable.Range(0, 8).Select(k => table.ButtonContentParent.transform.GetChild(k).GetComponent<Button>().interactable));

        // Switching to Japanese and to button 0 gives stage 0's single row, a Japanese title in
        // the normal font, and moves the disabled state to button 0.
        ins.SystemLanguage_ = SystemLanguage.Japanese;
        table.ButtonContentParent.transform.GetChild(0).GetComponent<Button>().onClick.Invoke();
        Host.Step();
        Assert.Equal("Eve", Row(table, 0).NickNameText.text);
        Assert.Equal(1, table.ContentScrollview.transform.childCount);
        Assert.Equal("マッドシティ2 順位表", table.RankThemeTitleText.text);
        Assert.Same(ins.NormalFont, table.RankThemeTitleText.font);
        Assert.False(table.ButtonContentParent.transform.GetChild(0).GetComponent<Button>().interactable);
        Assert.True(table.ButtonContentParent.transform.GetChild(2).GetComponent<Button>().interactable);

        // Hiding the panel removes the row objects and empties ContentList.
        table.gameObject.SetActive(false);
        Host.Step();
        Assert.Equal(0, table.ContentScrollview.transform.childCount);
        Assert.Empty(table.ContentList);
    }

    [Fact]
    public void ButtonsFollowTheStageTableAndALanguageWithoutTextFallsBackToEnglish()
    {
        var table = Table();
        ins.SystemLanguage_ = SystemLanguage.German;
        for (int k = 0; k < 8; k++)
        {
            // Each click disables the button just pressed; the last one, button 7, opens stage 3,
            // and German has no title text, so the English title is shown.
            table.ButtonContentParent.transform.GetChild(k).GetComponent<Button>().onClick.Invoke();
            Assert.False(table.ButtonContentParent.transform.GetChild(k).GetComponent<Button>().interactable);
        }
        Assert.Equal("Cave Rank table", table.RankThemeTitleText.text);
        Assert.Same(ins.NormalFont, table.RankThemeTitleText.font);
    }

    [Fact]
    public void WithoutARankManagerNothingIsWiredAndNoContentIsSet()
    {
        var table = Table(false);
        table.ButtonContentParent.transform.GetChild(2).GetComponent<Button>().onClick.Invoke();
        // Even a direct setRankContent call adds no rows and leaves the title empty when no
        // RankManager owns the panel.
        table.setRankContent(6);
        Assert.Equal(0, table.ContentScrollview.transform.childCount);
        Assert.Equal("", table.RankThemeTitleText.text);
    }

    // ---- 2. Rank card

    [Fact]
    public void ARankCardAsksForANicknameFirstThenStartsItsStageInRankMode()
    {
        Add<StageManager>("StageManager");
        var prompt = Make("RankNicknameSetting");
        Make("Input", prompt, false);
        var card = Add<RankCardInformManager>("Card");
        card.StageIndex = 5;
        // Without the IsSetNickName preference the card only reveals the nickname input and starts
        // nothing.
        card.startStageWithIndex();
        Assert.True(prompt.transform.GetChild(0).gameObject.activeSelf);
        Assert.Null(Host.ActiveScene);
        Assert.False(ins.aIsRankMode);

        PlayerPrefs.SetInt("IsSetNickName", 1);
        // Once a nickname is set the card turns on rank mode with step 1 and level 2 and loads the
        // stage's scene, Scene5 for stage 5.
        card.startStageWithIndex();
        Assert.True(ins.aIsRankMode);
        Assert.Equal(1, ins.aSelectedStepIndex);
        Assert.Equal(2, ins.aStageLevel);
        Assert.Equal("Scene5", Host.ActiveScene);
        Assert.Equal(5, InsCommon.Ins.aSelectedStageIndex);
    }

    // ---- 3. Results

    static T Result<T>(string name, params string[] texts) where T : Component
    {
        var g = Make(name, active: false);
        var r = g.AddComponent<T>();
        // Each named public field of the result screen gets its own new Text child, set through
        // reflection.
        foreach (var t in texts) typeof(T).GetField(t).SetValue(r, Add<Text>(t, g));
        return r;
    }

    [Fact]
    public void TheClearScreenScoresTheRunAndShowsMyRank()
    {
        Add<RankManager>("RankManager");
        InsCommon.Ins.changeSelectedStageIndex(6);
        // The device id "amy" matches Amy's entry, so my rank is 2 out of 4 for stage 6.
        Host.SetDevice("SM-G930", "amy");
        var clear = Result<RankModeInGameClearSet>("Clear", "ProgressText", "CoinText", "CrownText", "ProgressScoreText", "CoinScoreText", "CrownScoreText", "TotalScoreText", "MyRankText", "TotalRankText");
        clear.aProgress = 37.6f;
        clear.aCoin = 10;
        clear.aCrown = 1;
        clear.gameObject.SetActive(true);
        // Scoring worked through: progress 37.6 shows as 38 but scores 75, 37.6 × 2 rounded down;
        // 10 coins at 3 each give 30; 1 crown gives 50. The total 255 is 75 + 30 + 50 plus a 100
        // bonus for clearing.
        Assert.Equal(new[] { "38", "10", "1", "75", "30", "50", "255", "2", "/ 4" },
            new[] { clear.ProgressText, clear.CoinText, clear.CrownText, clear.ProgressScoreText, clear.CoinScoreText, clear.CrownScoreText, clear.TotalScoreText, clear.MyRankText, clear.TotalRankText }.Select(t => t.text));
    }

    RankModeInGameFailset Fail()
    {
        // The fail screen's field names are spelled as the component declares them, since Result
        // finds them by reflection.
        var fail = Result<RankModeInGameFailset>("Fail", "ProgresText", "CoinText", "CoronaText", "ProgressResultText", "CoinRusultText", "CoronaResultText", "TotalResultText", "DeathCommentText", "DeathCommentShadowText");
        fail.InfiniteIcon = Make("Infinite", active: false);
        fail.HeartText = Make("Hearts");
        fail.aProgress = 50;
        fail.aCoin = 4;
        fail.aCrown = 2;
        return fail;
    }

    [Fact]
    public void TheFailScreenScoresWithoutTheBonusAndPicksADeathComment()
    {
        // This frame lets LanguageDictionary fill its death-comment lists before the fail screen
        // reads them.
        Host.Step();
        ins.DeathComment.AddRange(new[] { "다시 한 판?", "좋은 게임이었다" });
        var fail = Fail();
        fail.gameObject.SetActive(true);
        // The same arithmetic without the bonus: 50% gives 100, 4 coins give 12, 2 crowns give
        // 100, and the total is 212.
        Assert.Equal(new[] { "50%", "4", "2", "100", "12", "100", "212" },
            new[] { fail.ProgresText, fail.CoinText, fail.CoronaText, fail.ProgressResultText, fail.CoinRusultText, fail.CoronaResultText, fail.TotalResultText }.Select(t => t.text));
        Assert.Contains(fail.DeathCommentText.text, LanguageDictionary.Ins.aDeathCommentLanguageDic[10].Take(2));
        Assert.Same(ins.KoreanFont, fail.DeathCommentShadowText.font);

        // Each language reruns the pick by toggling the screen: Korean draws from the two comments
        // in DeathComment in the Korean font, Spanish from key 34 and Russian from English key 10,
        // both in the normal font. The shadow text always mirrors the chosen comment.
        foreach (var (language, key, font) in new[] { (SystemLanguage.Korean, -1, ins.KoreanFont), (SystemLanguage.Spanish, 34, ins.NormalFont), (SystemLanguage.Russian, 10, ins.NormalFont) })
        {
            ins.SystemLanguage_ = language;
            fail.gameObject.SetActive(false);
            fail.gameObject.SetActive(true);
            var list = key < 0 ? ins.DeathComment : LanguageDictionary.Ins.aDeathCommentLanguageDic[key].Take(2).ToList();
            Assert.Contains(fail.DeathCommentText.text, list);
            Assert.Equal(fail.DeathCommentText.text, fail.DeathCommentShadowText.text);
            Assert.Same(font, fail.DeathCommentText.font);
        }
    }

    [Fact]
    public void TheFailScreenShowsTheInfiniteHeartIconAtStart()
    {
        // With infinite hearts, one frame after activation the infinite icon replaces the heart
        // count.
        InsNonGameData.Ins.aIsInfiniteHeart = true;
        ins.DeathComment.Add("다시 한 판?");
        Host.Step();
        var fail = Fail();
        fail.gameObject.SetActive(true);
        Host.Step();
        Assert.True(fail.InfiniteIcon.activeSelf);
        Assert.False(fail.HeartText.activeSelf);
    }
}
