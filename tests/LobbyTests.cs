/*
 * Exercises the character lobby, its in-app variant, the bed display, item counters, save and
 * reload, ads and escape handling against a scripted Unity host. The constructor registers four
 * blank character models with their voices and portraits under Resources, and creates the mission
 * list, the lobby manager and 2500 coins. Each test then builds the manager it needs through
 * helpers that wire every serialized field before activating the object. Tests reach parts of the
 * built scene by child index, so the child order set up in the constructor and in Button is relied
 * on throughout. Ownership and coins live in shared singletons that tests adjust before or after
 * building.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

/// <summary>
/// The character lobby: the scroll with its slots and labels, "MissionManager", "LobbyManager",
/// and blank character models under Resources "CharSet/i" (child 1 a body renderer, child 2 a
/// part with a renderer, the last child an image).
/// </summary>
public class LobbyTests : SceneTest
{
    /// <summary>
    /// Two distinct materials, so Assert.Same can tell which one the lobby put on a renderer. The
    /// blank models carry no material, which is why an untouched renderer reads as null.
    /// </summary>
    readonly Material buy = new Material("Buy"), dontBuy = new Material("DontBuy");
    readonly LobbyManager lobby;

    /// <summary>
    /// Runs before every test, since xUnit builds a new instance per test.
    /// </summary>
    public LobbyTests()
    {
        Persistent();
        for (int i = 0; i < 4; i++)
        {
            var model = Host.Prefab(new GameObject("Model" + i));
            model.AddComponent<Animator>();
            // Children are added in a fixed order: Root is 0, Body is 1, Parts is 2 with Hat as
            // its child 0, and Shade is 3. The assertions reach them by these indices, so
            // reordering these lines breaks them.
            Make("Root", model);
            Add<MeshRenderer>("Body", model);
            Add<MeshRenderer>("Hat", Make("Parts", model));
            Add<Image>("Shade", model);
            // Keys are built from the model index, so i = 1 gives CharSet/1, CharSound/A_1/A1_3
            // and CharImage/1. The use and picture tests expect the clip Voice1 and the sprite
            // Face3 found this way.
            Host.Resources["CharSet/" + i] = model;
            Host.Resources["CharSound/A_" + i + "/A" + i + "_3"] = new AudioClip("Voice" + i);
            Host.Resources["CharImage/" + i] = new Sprite("Face" + i);
        }
        var missions = Add<MissionManager>("MissionManager");
        // Both entries carry RewardAmount 2. The paging test expects the text before the slash of
        // the second entry, Clear stage 3, for character 2, and never the first.
        missions.MissionList = new[] { new MissionInfomation { RewardAmount = 2, MissionInfo = "Ignored/x" }, new MissionInfomation { RewardAmount = 2, MissionInfo = "Clear stage 3/ Character reward" } };
        lobby = Add<LobbyManager>("LobbyManager");
        lobby.MainSet = Make("Main");
        lobby.CharacterSet = Make("CharacterScreen", active: false);
        lobby.InappShopSet = Make("Shop", active: false);
        // 2500 coins pay for one draw at the 1000 the draw test expects to be taken, leaving 1500.
        InsCommon.Ins.aTotalCoin = 2500;
    }

    static Text Label(string name) { return Add<Text>(name); }

    /// <summary>
    /// Builds a button with Frame as child 0 and Face as child 1, whose Text child holds the label;
    /// UseText and the colour check follow this path.
    /// </summary>
    static GameObject Button(string name)
    {
        var b = Make(name);
        Make("Frame", b);
        Add<Text>("Text", Add<Image>("Face", b).gameObject);
        return b;
    }

    /// <summary>
    /// Builds a CharacterLobbyManager on an inactive object and activates it only after every field
    /// is set. Awake on an inactive object waits for activation and must find these references;
    /// Host.Step advances once before the caller asserts.
    /// </summary>
    CharacterLobbyManager Lobby()
    {
        var g = Make("Horizontal Scroll SnapForCharacter", active: false);
        var content = Make("Content", g);
        content.AddComponent<RectTransform>();
        g.AddComponent<HorizontalScrollSnap>().Content = content.transform;
        var m = g.AddComponent<CharacterLobbyManager>();
        m.ScrollContent = content.GetComponent<RectTransform>();
        m.CharacterNumber = 4;
        m.CharacterButtonPrefab = Host.Prefab(new GameObject("Slot"));
        m.ScrollLeftColliderImage = Host.Prefab(new GameObject("Left")).AddComponent<Image>();
        m.ScrollRightColliderImage = Host.Prefab(new GameObject("Right")).AddComponent<Image>();
        m.BuyCharacterColor = buy;
        m.DontBuyCharacterColor = dontBuy;
        m.NameList = new[] { "Runner", "Cook", "Knight", "Pilot" };
        m.CommentList = new[] { "Fast", "Hot", "Brave", "High" };
        // Pattern 1 marks a character the draw does not give. With 0 owned at start and 1 and 3
        // bought, the refusal test sees the all-owned message although Knight, index 2, is still
        // unowned.
        m.BuyPattern = new[] { "0", "0", "1", "0" };
        m.UseButtonText = new[] { "In use", "Select" };
        m.UseColor = new Color(1, 1, 0);
        m.SelectColor = new Color(0, 1, 0);
        m.CoinText = Label("Coin");
        m.CoinText_S = Label("CoinS");
        m.HaveCharNum = Label("HaveCharNum");
        m.CharacterNameText = Label("Name");
        m.CharacterCommnetText = Label("Comment");
        m.CharacterMissionText = Label("Mission");
        m.PageNumberText = Label("Page").gameObject;
        m.UseButton = Button("Use");
        m.InAppBuyButton = Make("Buy");
        m.LobbyUISet = Make("LobbyUI");
        m.MainButton = Make("MainButton");
        m.NotCoinMessageSet = Make("NotCoin", active: false);
        m.AllBuyMessageSet = Make("AllBuy", active: false);
        m.GembleAnimationSet = Make("Gemble", active: false);
        m.GembleBall = Make("Ball", m.GembleAnimationSet);
        m.GembleCloseButton = Make("Close", active: false);
        Add<Text>("CloseName", m.GembleCloseButton);
        Add<Text>("CloseComment", m.GembleCloseButton);
        m.PaperEffect = Make("Paper", active: false);
        m.FadeBox = Make("Fade");
        m.FadeBox.AddComponent<MeshRenderer>().enabled = false;
        g.SetActive(true);
        Host.Step();
        return m;
    }

    /// <summary>
    /// Each slot's child 0 is the model placed in it, so Model(m, i).GetChild(1) is that model's
    /// Body.
    /// </summary>
    static Transform Model(CharacterLobbyManager m, int i) { return m.ScrollContent.GetChild(i).GetChild(0); }
    static string UseText(GameObject use) { return use.transform.GetChild(1).GetChild(0).GetComponent<Text>().text; }

    // ---- 1. Lobby start and 2. paging

    [Fact]
    public void AwakeBuildsASlotPerCharacterAndStartRaisesPageZero()
    {
        // With 0 owned from the start and 3 bought, characters 1 and 2 are unowned: 1 gets the
        // not-bought material on its body and 2 on the Hat under Parts. Owned 3 keeps its null
        // material, and the owned count reads 2.
        InsCommon.Ins.changePurchasedCharacter(3);
        var m = Lobby();
        Assert.Equal(4, m.ScrollContent.childCount);
        Assert.Equal("Character2", m.ScrollContent.GetChild(2).name);
        Assert.Same(dontBuy, Model(m, 1).GetChild(1).GetComponent<Renderer>().material);
        Assert.Same(dontBuy, Model(m, 2).GetChild(2).GetChild(0).GetComponent<MeshRenderer>().material);
        Assert.Null(Model(m, 3).GetChild(1).GetComponent<Renderer>().material);
        // Page zero's model gets animator layer 5 at weight 1. Owned slots 0 and 3 gain an Image
        // at child 1, while unowned slot 1 keeps only its model.
        Assert.Equal(1, Model(m, 0).GetComponent<Animator>().GetLayerWeight(5));
        Assert.NotNull(m.ScrollContent.GetChild(0).GetChild(1).GetComponent<Image>());
        Assert.NotNull(m.ScrollContent.GetChild(3).GetChild(1).GetComponent<Image>());
        Assert.Equal(1, m.ScrollContent.GetChild(1).childCount);
        Assert.Equal("2500", m.CoinText.text);
        Assert.Equal("2 명", m.HaveCharNum.text);
        Assert.Equal("1 / 4", m.PageNumberText.GetComponent<Text>().text);
        // The selected page's model sits at (154, -56, -215); the paging test expects (154, -106,
        // -35) once its page is left.
        Assert.Equal(new Vector3(154, -56, -215), Model(m, 0).localPosition);
        Assert.Equal("Runner", m.CharacterNameText.text);
        Assert.Equal("이미 획득", m.CharacterMissionText.text);
        Assert.Equal("In use", UseText(m.UseButton));
        Assert.Contains("CharacterLobbySelected", Model(m, 0).GetComponent<Animator>().Triggers);
    }

    [Fact]
    public void PagingShowsTheCharacterOrItsMissionAndLowersThePreviousPage()
    {
        InsCommon.Ins.changePurchasedCharacter(3);
        var m = Lobby();
        var snap = m.GetComponent<HorizontalScrollSnap>();
        // Moving to page 1, the unowned Cook, shows ??? and the mission label, hides the use
        // button, shows the in-app buy button and lowers page 0's model with the idle trigger.
        // endScrollDrag is called after the snap moves, as when a drag ends.
        snap.NextScreen();
        m.endScrollDrag();
        Assert.Equal("2 / 4", m.PageNumberText.GetComponent<Text>().text);
        Assert.Equal("???", m.CharacterNameText.text);
        Assert.Equal("뽑기로 획득가능", m.CharacterMissionText.text);
        Assert.False(m.UseButton.activeSelf);
        Assert.True(m.InAppBuyButton.activeSelf);
        Assert.Equal(new Vector3(154, -106, -35), Model(m, 0).localPosition);
        Assert.Contains("CharacterLobbyIdle", Model(m, 0).GetComponent<Animator>().Triggers);

        // moveRightSelection(3) moves the snap to page 3. Pilot is owned but not selected, so the
        // button reads Select in SelectColor, and its body gets the bought material.
        m.moveRightSelection(3);
        Assert.Equal(3, snap.CurrentPage);
        Assert.Equal("Pilot", m.CharacterNameText.text);
        Assert.Equal("Select", UseText(m.UseButton));
        Assert.Equal(new Color(0, 1, 0), m.UseButton.transform.GetChild(1).GetComponent<Image>().color);
        Assert.Same(buy, Model(m, 3).GetChild(1).GetComponent<Renderer>().material);

        // Icon1 is placed second under Icons, and the expected SaveIndex 1 matches that sibling
        // position.
        var icons = Make("Icons");
        Make("Icon0", icons);
        var icon = Add<ScrollButtonManager>("Icon1", icons);
        icon.selectCharacter();
        Assert.Equal(1, m.SaveIndex);
        // Choosing character 2 through the inform button raises its model to the selected position
        // and lowers the one shown before.
        var inform = Add<LobbyCharacterInform>("Inform");
        inform.CharIndex = 2;
        inform.selectCharImageButton();
        Assert.Equal("Clear stage 3", m.CharacterMissionText.text);
        Assert.Equal(new Vector3(154, -56, -215), Model(m, 2).localPosition);
        Assert.Equal(new Vector3(154, -106, -35), Model(m, 1).localPosition);
    }

    // ---- 3. Using a character

    [Fact]
    public void UsingACharacterSelectsThePageAndPlaysItsVoice()
    {
        // Only character 1 is bought, then selected and used. The selected index becomes 1, the
        // button reads In use, and the CharacterSelect item's first clip becomes Voice1 before
        // that item plays last.
        InsCommon.Ins.changePurchasedCharacter(1);
        var m = Lobby();
        m.moveRightSelection(1);
        m.useCharacterButton();
        Assert.Equal(1, InsCommon.Ins.aSelectedCharacterIndex);
        Assert.Equal("In use", UseText(m.UseButton));
        Assert.Equal("Voice1", AudioController.GetAudioItem("CharacterSelect").subItems[0].Clip.name);
        Assert.Equal("CharacterSelect", AudioController.PlayHistory.Last());
    }

    // ---- 4. The coin draw

    [Fact]
    public void TheDrawTakesCoinsAndGivesAnUnownedDrawableCharacter()
    {
        // 0 and 3 are owned and Knight is pattern 1, so Cook is the only character the draw may
        // give. The coins trace as 2500 minus 1000, giving 1500, with 1000 counted as used.
        InsCommon.Ins.changePurchasedCharacter(3);
        var m = Lobby();
        m.getNewCharacter();
        Assert.Equal(1500, InsCommon.Ins.aTotalCoin);
        Assert.Equal(1000, InsNonGameData.Ins.TotalUseCoin);
        // While the draw runs, escape is blocked, the BGM category is at 0.3 and the lobby UI is
        // hidden; three seconds of host time complete it.
        Assert.False(lobby.aCanEscapeKey);
        Assert.Equal(0.3f, AudioController.CategoryVolumes["BGM"]);
        Assert.False(m.LobbyUISet.activeSelf);
        Host.Run(3);
        Assert.True(InsCommon.Ins.checkPurchasedCharacter(1));
        Assert.False(InsCommon.Ins.checkPurchasedCharacter(2));
        // The progress values asserted across tests step by five per owned character. Three owned
        // gives 15 here, two gives 10 after the Knight purchase, and twenty-five owned gives 100.
        Assert.Equal(15, Host.ReportedProgress["YOUR_ACHIEVEMENT_ID"]);
        Assert.Equal("Cook", m.GembleCloseButton.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Hot", m.GembleCloseButton.transform.GetChild(1).GetComponent<Text>().text);
        Assert.True(m.GembleCloseButton.activeSelf && m.PaperEffect.activeSelf && m.LobbyUISet.activeSelf);
        Assert.Same(m.GembleAnimationSet.transform, m.TempGembleCharacter.transform.parent);
        // PageMove sounds are filtered out so only the draw's own sound sequence is compared.
        Assert.Equal(new[] { "Shake", "Shake", "Shake", "Shake", "Shot", "Fanfare" }, AudioController.PlayHistory.Where(s => s != "PageMove"));

        // Closing needs one step before the escape flag is back. The drawn model is compared with
        // == because a destroyed UnityEngine object reports null only through that operator, not
        // to Assert.Null.
        m.closeGembleScreen();
        Host.Step();
        Assert.True(lobby.aCanEscapeKey);
        Assert.Equal(1, AudioController.CategoryVolumes["BGM"]);
        Assert.True(m.TempGembleCharacter == null);
        // After closing, the count, the shop coin label and Cook's body material all show the new
        // ownership.
        Assert.Equal("3 명", m.HaveCharNum.text);
        Assert.Equal("1500", m.CoinText_S.text);
        Assert.Same(buy, Model(m, 1).GetChild(1).GetComponent<Renderer>().material);
        Assert.False(m.GembleAnimationSet.activeSelf);
    }

    [Fact]
    public void TheDrawIsRefusedWhenAllAreOwnedOrCoinsAreShort()
    {
        // With only 0 owned and 999 coins, one short of the 1000 a draw takes, the draw shows the
        // not-enough-coins message and takes nothing. TestCoin then adds 1000, giving 1999.
        var m = Lobby();
        InsCommon.Ins.aTotalCoin = 999;
        m.getNewCharacter();
        Assert.True(m.NotCoinMessageSet.activeSelf);
        Assert.Equal(999, InsCommon.Ins.aTotalCoin);
        m.TestCoin();
        Assert.Equal("1999", m.CoinText.text);

        // Buying 1 and 3 leaves only Knight, which the draw never gives, so the all-owned message
        // shows and the 1999 coins stay.
        foreach (var i in new[] { 1, 3 }) InsCommon.Ins.changePurchasedCharacter(i);
        m.getNewCharacter();
        Assert.True(m.AllBuyMessageSet.activeSelf);
        Assert.Equal(1999, InsCommon.Ins.aTotalCoin);
    }

    [Fact]
    public void APurchaseRefreshesTheLabelsCountAndProgress()
    {
        var m = Lobby();
        // Knight is bought outside the lobby, as an in-app purchase would do, and buyCharacter_IAP
        // only refreshes. The name is revealed, the mission label switches, the count is 2 with
        // character 0, progress is 10 and the fanfare plays.
        m.moveRightSelection(2);
        InsCommon.Ins.changePurchasedCharacter(2);
        m.buyCharacter_IAP();
        Assert.Equal("Knight", m.CharacterNameText.text);
        Assert.Equal("이미 획득", m.CharacterMissionText.text);
        Assert.Equal("2 명", m.HaveCharNum.text);
        Assert.Equal(10, Host.ReportedProgress["YOUR_ACHIEVEMENT_ID"]);
        Assert.Contains("Fanfare", AudioController.PlayHistory);
        InsCommon.Ins.aTotalCoin = 20;
        // refresh re-reads the coin total into the label.
        m.refresh();
        Assert.Equal("20", m.CoinText.text);
    }

    [Fact]
    public void ProgressIsFullFromTwentyOwnedCharacters()
    {
        var m = Lobby();
        // Twenty-five owned characters, more than the four the lobby shows, still report 100.
        for (int i = 0; i < 25; i++) InsCommon.Ins.changePurchasedCharacter(i);
        m.refresh();
        Assert.Equal(100, Host.ReportedProgress["YOUR_ACHIEVEMENT_ID"]);
    }

    // ---- 5. The other lobby version

    [Fact]
    public void InAppLobbyBuildsRaisesDrawsAndUses()
    {
        // Builds the in-app lobby the way Lobby does, but with BuyPattern 0, 1, 1, 0, so with 0
        // owned the draw can only give Pilot, index 3.
        var g = Make("InAppLobby", active: false);
        var content = Make("Content", g);
        content.AddComponent<RectTransform>();
        g.AddComponent<HorizontalScrollSnap>().Content = content.transform;
        var m = g.AddComponent<InAppLobbyManager>();
        m.ScrollContent = content.GetComponent<RectTransform>();
        m.CharacterNumber = 4;
        m.CharacterButtonPrefab = Host.Prefab(new GameObject("Slot"));
        m.BuyCharacterColor = buy;
        m.DontBuyCharacterColor = dontBuy;
        m.NameList = new[] { "Runner", "Cook", "Knight", "Pilot" };
        m.CommentList = new[] { "Fast", "Hot", "Brave", "High" };
        m.BuyPattern = new[] { "0", "1", "1", "0" };
        m.UseButtonText = new[] { "In use", "Select" };
        m.UseButton = Button("Use");
        m.CharacterNameText = Label("Name");
        m.CharacterCommnetText = Label("Comment");
        m.Character = Make("Character");
        m.Character.AddComponent<Animator>();
        m.LobbyUISet = Make("LobbyUI");
        m.NotCoinMessageSet = Make("NotCoin", active: false);
        m.AllBuyMessageSet = Make("AllBuy", active: false);
        m.GembleAnimationSet = Make("Gemble", active: false);
        m.GembleBall = Make("Ball");
        m.GembleBall.AddComponent<Animator>();
        m.GembleCloseButton = Make("Close", active: false);
        Add<Text>("CloseName", m.GembleCloseButton);
        Add<Text>("CloseComment", m.GembleCloseButton);
        m.PaperEffect = Make("Paper", active: false);
        g.SetActive(true);
        Host.Step();

        // On page zero the model sits at (154, -82, -135) with its Shade image off, and the
        // separate Character animator gets layer 6 at weight 1. Leaving the page lowers the model
        // and turns Shade on.
        var first = m.ScrollContent.GetChild(0).GetChild(0);
        Assert.Equal(new Vector3(154, -82, -135), first.localPosition);
        Assert.False(first.GetChild(3).GetComponent<Image>().enabled);
        Assert.Same(dontBuy, m.ScrollContent.GetChild(3).GetChild(0).GetChild(1).GetComponent<Renderer>().material);
        Assert.Equal(1, m.Character.GetComponent<Animator>().GetLayerWeight(6));
        m.GetComponent<HorizontalScrollSnap>().NextScreen();
        m.endScrollDrag();
        Assert.Equal(new Vector3(154, -106, -35), first.localPosition);
        Assert.True(first.GetChild(3).GetComponent<Image>().enabled);

        // Before the draw Pilot is still drawable, so checkAllBuy is false. After 4.5 seconds of
        // host time Pilot is owned, the temporary model plays Jump and checkAllBuy turns true, so
        // a second draw shows the all-owned message.
        Assert.False(m.checkAllBuy());
        m.getNewCharacter();
        Assert.Equal(1500, InsCommon.Ins.aTotalCoin);
        Assert.Equal("BallAnimation", m.GembleBall.GetComponent<Animator>().PlayedStates.Single());
        Host.Run(4.5f);
        Assert.True(InsCommon.Ins.checkPurchasedCharacter(3));
        Assert.Equal("Pilot", m.GembleCloseButton.transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Jump", m.TempGembleCharacter.GetComponent<Animator>().PlayedStates.Single());
        Assert.True(m.LobbyUISet.activeSelf && m.PaperEffect.activeSelf);
        Assert.True(m.checkAllBuy());
        // The page is still 1, the unowned Cook, so the name stays ???, while slot 3's body now
        // has the bought material.
        m.closeGembleScreen();
        Assert.Equal("???", m.CharacterNameText.text);
        Assert.Same(buy, m.ScrollContent.GetChild(3).GetChild(0).GetChild(1).GetComponent<Renderer>().material);
        m.getNewCharacter();
        Assert.True(m.AllBuyMessageSet.activeSelf);

        // GoToScreen(3) moves straight to Pilot, which the test then uses.
        m.GetComponent<HorizontalScrollSnap>().GoToScreen(3);
        m.useCharacterButton();
        Assert.Equal(3, InsCommon.Ins.aSelectedCharacterIndex);
        Assert.Equal("In use", UseText(m.UseButton));
    }

    // ---- 6. The bed and 8. the temporary character picture

    [Fact]
    public void TheBedShowsOnlyTheSelectedCharacterInItsBedPose()
    {
        // Selected index 2 means the bed must end with Model2(Clone) alone. The old child is gone,
        // the scale is 1.5, and layers 0 to 4 are weighted 0, 0, 0, 0, 1.
        InsCommon.Ins.aSelectedCharacterIndex = 2;
        var bed = Make("DoubleBed");
        Make("OldModel", bed);
        var g = Make("Room", active: false);
        g.AddComponent<LobbyCharacterOnBed>().DoubleBed = bed;
        g.SetActive(true);
        Host.Step();
        var model = bed.transform.GetChild(0);
        Assert.Equal(1, bed.transform.childCount);
        Assert.Equal("Model2(Clone)", model.name);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), model.localScale);
        // Rotations are compared by their effect on a vector, so two quaternions for the same
        // rotation but with opposite signs still match.
        Assert.Equal(Quaternion.Euler(6.53f, 104.021f, 1.29f) * Vector3.one, model.localRotation * Vector3.one);
        var animator = model.GetComponent<Animator>();
        Assert.Equal(new float[] { 0, 0, 0, 0, 1 }, Enumerable.Range(0, 5).Select(animator.GetLayerWeight));
    }

    [Fact]
    public void TheTemporaryCharacterPictureFollowsItsIndexOnEnable()
    {
        // The picture is read on enable: index 3 leads to the sprite Face3 registered under
        // CharImage/3.
        var ins = InsDonDestroy.Ins;
        ins.aTempCharacterIndex = 3;
        var g = Make("BuyTemp", active: false);
        var temp = g.AddComponent<IngameBuyTempChar>();
        temp.TempCharImage = Add<Image>("Face");
        g.SetActive(true);
        Assert.Equal("Face3", temp.TempCharImage.sprite.name);
    }

    // ---- 7. Items and saving

    InappManager Items()
    {
        // Wires both label sets and the normal and infinite icon pairs before activating, as Lobby
        // does.
        var g = Make("Inapp", active: false);
        var m = g.AddComponent<InappManager>();
        m.HeartText = Label("Heart"); m.FlyText = Label("Fly"); m.KeyText = Label("Key");
        m.HeartText_S = Label("HeartS"); m.FlyText_S = Label("FlyS"); m.KeyText_S = Label("KeyS");
        m.NomalHeart1 = Make("NH1"); m.NomalHeart2 = Make("NH2"); m.InfiniteHeart1 = Make("IH1"); m.InfiniteHeart2 = Make("IH2");
        m.NomalWing1 = Make("NW1"); m.NomalWing2 = Make("NW2"); m.InfiniteWing1 = Make("IW1"); m.InfiniteWing2 = Make("IW2");
        g.SetActive(true);
        return m;
    }

    [Fact]
    public void ItemsShowTheCountsAndTheInfiniteIconsAndPurchasesSave()
    {
        // The fly labels are expected to show aTotalReviveGoods, and both the main and _S label
        // sets show each count.
        InsCommon.Ins.aTotalHeart = 4;
        InsCommon.Ins.aTotalReviveGoods = 2;
        InsCommon.Ins.aTotalKey = 7;
        InsNonGameData.Ins.aIsInfiniteWing = true;
        var m = Items();
        Host.Step();
        Assert.Equal(new[] { "4", "2", "7", "4", "2", "7" }, new[] { m.HeartText, m.FlyText, m.KeyText, m.HeartText_S, m.FlyText_S, m.KeyText_S }.Select(t => t.text));
        // Each item shows either its normal or its infinite icons, following its InsNonGameData
        // flag.
        Assert.True(m.NomalHeart1.activeSelf && !m.InfiniteHeart2.activeSelf);
        Assert.True(!m.NomalWing2.activeSelf && m.InfiniteWing1.activeSelf);

        // The purchase methods read the flag already set, switch the icons and write the flag to
        // SaveData.json under Data.
        InsNonGameData.Ins.aIsInfiniteHeart = true;
        m.purchaseInfinteHeart();
        Assert.True(!m.NomalHeart2.activeSelf && m.InfiniteHeart1.activeSelf);
        Assert.Contains("\"aIsInfiniteHeart\":true", File.ReadAllText(Path.Combine(Data, "SaveData.json")));
        InsNonGameData.Ins.aIsInfiniteWing = false;
        m.purchaseInfinteWing();
        Assert.True(m.NomalWing1.activeSelf && !m.InfiniteWing2.activeSelf);

        // Once an object named CoinEffect exists, the assertions expect refreshItem to leave the
        // key label at 7 and the wing purchase to leave the normal icons showing. The save file
        // still records the flag.
        Make("CoinEffect");
        InsCommon.Ins.aTotalKey = 8;
        m.refreshItem();
        InsNonGameData.Ins.aIsInfiniteWing = true;
        m.purchaseInfinteWing();
        Assert.Equal("7", m.KeyText.text);
        Assert.True(m.NomalWing1.activeSelf);
        Assert.Contains("\"aIsInfiniteWing\":true", File.ReadAllText(Path.Combine(Data, "SaveData.json")));
    }

    [Fact]
    public void TheNextStartRestoresTheSavedRecord()
    {
        // Values are set across five singletons, including stage score 105 and a Tapjoy pass
        // point, and then saved. The host is reset, and Persistent builds fresh singletons that
        // must load them back.
        InsCommon.Ins.aTotalCoin = 4321;
        InsCommon.Ins.changePurchasedCharacter(7);
        InsNonGameData.Ins.aStageStepOneScoreArr[105].Crown = 3;
        InsCommonAchievement.Ins.ach_dropInWater = 6;
        InsCommonAchievement.Ins.aUsedCouponList.Add("SPRING");
        InsTapjoyData.Ins.SendStageIndex9Step1PassPoint[4] = true;
        SaveAndLoadData.InsSaveLoad.saveAll();

        Host.Reset(Data);
        ResetSingletons();
        Persistent();
        Assert.Equal(4321, InsCommon.Ins.aTotalCoin);
        Assert.True(InsCommon.Ins.checkPurchasedCharacter(7));
        Assert.Equal(3, InsNonGameData.Ins.aStageStepOneScoreArr[105].Crown);
        Assert.Equal(6, InsCommonAchievement.Ins.ach_dropInWater);
        Assert.Equal("SPRING", InsCommonAchievement.Ins.aUsedCouponList.Single());
        // The per-stage pass-point arrays and SendThemeStep1PointPassList are expected to share
        // their data. Stage 9's point 4, set before saving, reads back through the list, and a
        // write to the list at [10][1] shows in stage 10's array.
        Assert.True(InsTapjoyData.Ins.SendThemeStep1PointPassList[9][4]);
        InsTapjoyData.Ins.SendThemeStep1PointPassList[10][1] = true;
        Assert.True(InsTapjoyData.Ins.SendStageIndex10Step1PassPoint[1]);
        // The top object's TopCommon must be the same instance as InsCommon.Ins after reload.
        Assert.Same(InsCommon.Ins, InsTopObject.Ins.TopCommon);
    }

    // ---- 9. Ads and 10. lobby screens

    [Fact]
    public void AdsGiveHeartsOrCoinsAndSave()
    {
        // The ScrollButtonManager path grants HeartRewardAmount, with an expected total of 2. The
        // coin path adds 300 to 2500, giving 2800, which is saved at once.
        var ads = Add<UnityAdsManager>("UnityAdsManager");
        ads.HeartRewardAmount = 2;
        ads.CoinRewardAmount = 300;
        Add<ScrollButtonManager>("Buttons").openUnityAds();
        Assert.Equal(2, InsCommon.Ins.aTotalHeart);
        var m = Lobby();
        m.getCoinWithUnityAds();
        Assert.Equal(2800, InsCommon.Ins.aTotalCoin);
        Assert.Contains("\"aTotalCoin\":2800", File.ReadAllText(Path.Combine(Data, "SaveData.json")));
    }

    [Fact]
    public void LobbyScreensOpenFromButtonsAndEscapeClosesThemExceptDuringADraw()
    {
        // Escape is pressed, stepped and released so the lobby manager sees it during a frame and
        // closes the character screen back to Main.
        var buttons = Add<ScrollButtonManager>("Buttons");
        buttons.startCharacter();
        Assert.True(lobby.CharacterSet.activeSelf);
        Assert.False(lobby.MainSet.activeSelf);
        Host.Press(KeyCode.Escape);
        Host.Step();
        Host.Release(KeyCode.Escape);
        Assert.False(lobby.CharacterSet.activeSelf);
        Assert.True(lobby.MainSet.activeSelf);

        // During a draw escape is blocked, so the shop stays open after the same press and step.
        buttons.startInAppShop();
        Assert.True(lobby.InappShopSet.activeSelf);
        var m = Lobby();
        m.getNewCharacter();
        Host.Press(KeyCode.Escape);
        Host.Step();
        Assert.True(lobby.InappShopSet.activeSelf);
    }
}
