/*
 * Drives the lobby-side components through the simulated engine host and checks what they show:
 * localized labels and fonts, the controller choice, loading tips, story pages, the heart
 * countdown, logo loading, the exit, review and permission popups, the Bluetooth plugin callbacks
 * and the coupon screen. The constructor builds the persistent object before each test, so
 * components that read fonts, language or stage data at start-up find it. Most tests build a
 * GameObject inactive, wire its fields and then activate it, so the component's start-up runs
 * against the wired fields. Host.Step advances one frame, and effects outside the scene are read
 * back from lists recorded by the host, the audio controller and the plugins.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Lobby screens, language, the heart timer, logo loading and the Bluetooth and coupon bridges,
/// each in a scene with "InsDonDestroy" and a LanguageDictionary where the code reads them.
/// </summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// Built fresh for each test; tests set its SystemLanguage_ to steer which text, font and tip
    /// list a component picks.
    /// </summary>
    readonly InsDonDestroy ins;

    public MenuTests()
    {
        // Runs after the SceneTest constructor has reset the host and singletons, so this object
        // lands in an empty scene.
        ins = Persistent();
    }

    // ---- 1. Language

    [Fact]
    public void LanguageDictionaryStartBuildsItsListsKeyedBySystemLanguage()
    {
        // One frame lets the LanguageDictionary added by Persistent run its start-up and fill its
        // lists. The lists are indexed by stage or mode first and then keyed by the SystemLanguage
        // integer, where 10 is English.
        Host.Step();
        var d = LanguageDictionary.Ins;
        Assert.Equal(14, d.StageNameDicList.Count);
        Assert.Equal("Honesty Village", d.StageNameDicList[13][(int)SystemLanguage.English]);
        Assert.Equal(14, d.StageDescLanguageDicList.Count);
        Assert.Equal(3, d.LevelLanguageDicList.Count);
        Assert.Equal("6 times", d.ModeRevivepossibilityLanguageDicList[1][10]);
        Assert.Equal(7, d.aTipLanguageDic[(int)SystemLanguage.Japanese].Count);
        Assert.Equal("Milenaria cueva subterránea", d.StageDescLanguageDicList[3][(int)SystemLanguage.Spanish]);
        // Korean has no entry here; the fail screen takes Korean death comments from
        // InsDonDestroy.DeathComment instead, as RankTests shows.
        Assert.False(d.aDeathCommentLanguageDic.ContainsKey((int)SystemLanguage.Korean));
        Assert.Equal(65, d.aCharacterDescLanguageDic[(int)SystemLanguage.Chinese].Count);
    }

    /// <summary>
    /// The label stays inactive while its inspector text and the key/value entries are set, so
    /// TextLocalization's start-up sees both on activation.
    /// </summary>
    Text Localized(params (int key, string value)[] entries)
    {
        var g = Make("Label", active: false);
        var text = g.AddComponent<Text>();
        // This inspector text becomes the Korean entry, key 23, which the next test reads back.
        text.text = "시작";
        var l = g.AddComponent<TextLocalization>();
        foreach (var (key, value) in entries) l.LocalizationClassList.Add(new TextLocalization.TextKey_ValueClass { KeyIndex = key, ValueString = value });
        g.SetActive(true);
        return text;
    }

    [Fact]
    public void TextLocalizationShowsTheLanguagesTextAndRelabelsOnALanguageChange()
    {
        // changeLanguage lives on LobbyManager, and the test expects it to relabel every existing
        // TextLocalization.
        var lobby = Add<LobbyManager>("LobbyManager");
        var text = Localized((10, "Start"), (22, "スタート"));
        Assert.Equal("시작", text.GetComponent<TextLocalization>().aLanguageDic[23]);
        // After one frame the label shows the English entry, key 10, in the Korean font; only a
        // language such as Japanese switches it to the normal font.
        Host.Step();
        Assert.Equal("Start", text.text);
        Assert.Same(ins.KoreanFont, text.font);

        lobby.changeLanguage((int)SystemLanguage.Japanese);
        Assert.Equal("スタート", text.text);
        Assert.Same(ins.NormalFont, text.font);
        // Italian has no entry, so the label falls back to the English text.
        lobby.changeLanguage((int)SystemLanguage.Italian);
        Assert.Equal("Start", text.text);
        lobby.changeLanguage((int)SystemLanguage.Korean);
        Assert.Equal("시작", text.text);
        Assert.Same(ins.KoreanFont, text.font);
    }

    [Fact]
    public void KoreanKeepsTheInspectorTextAtStart()
    {
        ins.SystemLanguage_ = SystemLanguage.Korean;
        var text = Localized((10, "Start"));
        // The normal font is set beforehand to show that a Korean start-up leaves both the
        // inspector text and the font alone.
        text.font = ins.NormalFont;
        Host.Step();
        Assert.Equal("시작", text.text);
        Assert.Same(ins.NormalFont, text.font);
    }

    // ---- 2. Controller setting

    [Fact]
    public void ControllerSettingSavesTheChoiceAndMarksItSelected()
    {
        // With Japanese the marks are "o" and "x"; German, set further down, gets the word
        // "selected" instead.
        ins.SystemLanguage_ = SystemLanguage.Japanese;
        var g = Make("Controllers", active: false);
        var c = g.AddComponent<InitControllerManager>();
        for (int i = 0; i < 3; i++)
        {
            c.ControllerText.Add(Add<Text>("Text" + i, g));
            c.ControllerBtn.Add(Add<Image>("Button" + i, g));
        }
        // Activation with no saved choice marks the first controller as selected.
        g.SetActive(true);
        Assert.Equal(new[] { "o", "x", "x" }, c.ControllerText.Select(t => t.text));

        // Choosing 2 saves it under the "Controller" key, moves the mark, and gives the chosen
        // button one colour and every other button another.
        c.controllerSetting(2);
        Assert.Equal(2, PlayerPrefs.GetInt("Controller"));
        Assert.Equal(new[] { "x", "x", "o" }, c.ControllerText.Select(t => t.text));
        Assert.Equal(new Color(208 / 255f, 162 / 255f, 12 / 255f), c.ControllerBtn[2].color);
        Assert.Equal(new Color(159 / 255f, 159 / 255f, 159 / 255f), c.ControllerBtn[0].color);
        ins.SystemLanguage_ = SystemLanguage.German;
        c.controllerSetting(1);
        Assert.Equal("selected", c.ControllerText[1].text);
    }

    // ---- 3. Loading tips

    [Fact]
    public void TipsComeInPairsFromTheListTheLanguageOrEnglish()
    {
        // This frame runs the LanguageDictionary start-up so the tip lists exist before TipManager
        // reads them.
        Host.Step();
        var tips = Add<TipManager>("TipManager");
        tips.TipList.AddRange(new[] { "가", "나", "다", "라", "마", "바" });
        // getTip returns null until setRandomTip has picked something.
        Assert.Null(tips.getTip());
        ins.SystemLanguage_ = SystemLanguage.Korean;
        // Korean takes tips from TipList in pairs: entries 0 and 1, 2 and 3, or 4 and 5, each
        // preceded by a newline.
        tips.setRandomTip();
        Assert.Contains(tips.getTip(), new[] { "\n가\n나", "\n다\n라", "\n마\n바" });

        var english = LanguageDictionary.Ins.aTipLanguageDic[10];
        // Dutch has no tip list, so the pair comes from the English list and ends with an extra
        // newline, unlike the Korean format.
        ins.SystemLanguage_ = SystemLanguage.Dutch;
        tips.setRandomTip();
        Assert.Contains(tips.getTip(), new[] { 0, 2, 4 }.Select(i => "\n" + english[i] + "\n" + english[i + 1] + "\n"));
        ins.SystemLanguage_ = SystemLanguage.Chinese;
        tips.setRandomTip();
        // Split on newline puts the first tip at index 1, because the text starts with a newline.
        Assert.Contains(tips.getTip().Split('\n')[1], LanguageDictionary.Ins.aTipLanguageDic[6]);

        // The tip manager is expected to survive a scene load.
        UnityEngine.SceneManagement.SceneManager.LoadScene(2);
        Host.Step();
        Assert.NotNull(GameObject.Find("TipManager"));
    }

    // ---- 4. Story

    [Fact]
    public void StoryPagesPlayTheirTweensAndTheLastNextCloses()
    {
        // The story is built inactive so its start-up runs only after the cartoon sprites, the
        // view, the buttons and the text are wired.
        var story = Make("Story", active: false);
        var s = story.AddComponent<StoryManager>();
        s.Cartoon = Enumerable.Range(0, 4).Select(i => new Sprite("Cartoon" + i)).ToArray();
        s.CartoonView = Make("CartoonView", story);
        s.CartoonView.AddComponent<Image>();
        var view = s.CartoonView.AddComponent<DOTweenAnimation>();
        // The view's own tween has id "0"; the page tweens below have ids 1 to 4, so pages[i]
        // carries id i+1.
        view.id = "0";
        view.endValueV3 = new Vector3(0, 50, 0);
        // The view's first child is the balloon, hidden at first and shown only on cartoon 2.
        Make("Balloon", s.CartoonView, false);
        var pages = Enumerable.Range(1, 4).Select(i => { var t = Make("Tween" + i).AddComponent<DOTweenAnimation>(); t.id = i.ToString(); return t; }).ToList();
        s.NextBtn = Make("Next", story);
        s.NextBtn.AddComponent<Image>();
        s.PrevBtn = Make("Prev", story);
        s.Text = Make("Text", story);
        s.Closebtn = Make("Close", story);
        story.SetActive(true);
        var image = s.CartoonView.GetComponent<Image>();
        Assert.Equal("Cartoon0", image.sprite.name);
        Assert.False(s.PrevBtn.activeSelf);

        s.nextBtn();
        Assert.Equal("Cartoon1", image.sprite.name);
        Assert.True(s.PrevBtn.activeSelf);
        // Moving to page 1 plays the tween with id "1".
        Assert.True(pages[0].IsPlaying());
        s.prevBtn();
        Assert.Equal("Cartoon0", image.sprite.name);
        Assert.False(s.PrevBtn.activeSelf);
        s.nextBtn();
        s.nextBtn();
        // Pages went 0, 1, 0, 1, 2, so the balloon is now on page 2 and hides again when going
        // back to page 1.
        Assert.True(s.CartoonView.transform.GetChild(0).gameObject.activeSelf);
        s.prevBtn();
        Assert.False(s.CartoonView.transform.GetChild(0).gameObject.activeSelf);
        s.nextBtn();
        Assert.True(s.CartoonView.transform.GetChild(0).gameObject.activeSelf);
        // Four next presses and two previous presses so far, and each one plays the PageMove sound
        // once, giving 6.
        Assert.Equal(6, AudioController.PlayHistory.Count(n => n == "PageMove"));
        // DoPauseContol is driven by a number: 6 sets the view's scale to 1.5 and starts the tween
        // with id "3", and 4 turns the view to 12 degrees.
        s.DoPauseContol(6);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), s.CartoonView.transform.localScale);
        Assert.True(pages[2].IsPlaying());
        s.DoPauseContol(4);
        Assert.Equal(Quaternion.Euler(0, 0, 12), s.CartoonView.transform.localRotation);
        // Reaching the last cartoon hides the text and the previous button, shrinks the view to
        // 0.3, and plays no PageMove sound, so the count stays at 6.
        s.nextBtn();
        Assert.Equal("Cartoon3", image.sprite.name);
        Assert.False(s.Text.activeSelf || s.PrevBtn.activeSelf);
        Assert.Equal(new Vector3(0.3f, 0.3f, 0.3f), s.CartoonView.transform.localScale);
        Assert.Equal(6, AudioController.PlayHistory.Count(n => n == "PageMove"));
        s.DoPauseContol(5);
        Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), s.CartoonView.transform.localScale);
        // Next on the last page closes the story and hides the balloon.
        s.nextBtn();
        Assert.False(story.activeSelf);
        Assert.False(s.CartoonView.transform.GetChild(0).gameObject.activeSelf);

        // Reactivating the story starts again from the first cartoon.
        story.SetActive(true);
        Assert.Equal("Cartoon0", image.sprite.name);
        view.DOPlay();
        // 7 closes the story, hides the view and the next button, makes the image fully
        // transparent and moves the view to the origin; activating the story again restores the
        // view, the button and full alpha.
        s.DoPauseContol(7);
        Assert.False(story.activeSelf || s.CartoonView.activeSelf || s.NextBtn.activeSelf);
        Assert.Equal(0, image.color.a);
        Assert.Equal(Vector3.zero, s.CartoonView.transform.localPosition);
        story.SetActive(true);
        Assert.True(s.CartoonView.activeSelf && s.NextBtn.activeSelf);
        Assert.Equal(1, image.color.a);
        s.closeStory();
        Assert.False(story.activeSelf);
    }

    // ---- 5. Heart timer

    [Fact]
    public void HeartTimerCountsDownFromTheHeartClockAndGivesTheHeartBack()
    {
        // One frame of start-up shows the full 120-second label and sets the needle to -90
        // degrees.
        var timer = Add<TimerManager>("Timer");
        timer.CountTimeText = Add<Text>("Count");
        timer.TimeNidle = Make("Needle");
        Host.Step();
        Assert.Equal("120초", timer.CountTimeText.text);
        Assert.Equal(Quaternion.Euler(0, 0, -90), timer.TimeNidle.transform.rotation);

        InsCommon.Ins.aTotalHeart = 5;
        // Spending 3 of 5 hearts starts the wait for a heart to come back.
        InsCommon.Ins.changeHeart(-3);
        // Run here advances 45 seconds, so 120 - 45 = 75 remain and the needle sits at -90 - 45 ×
        // 3 = -225, which is 3 degrees per second.
        Host.Run(45, 0.5f);
        Assert.Equal("75초", timer.CountTimeText.text);
        Assert.Equal(Quaternion.Euler(0, 0, -225), timer.TimeNidle.transform.rotation);
        Assert.Equal(2, InsCommon.Ins.aTotalHeart);
        // The remaining 75 seconds give one heart back, 2 to 3, and clear the waiting flag; on the
        // next frame the label resets to 120.
        Host.Run(75, 0.5f);
        Assert.Equal(3, InsCommon.Ins.aTotalHeart);
        Assert.False(InsCommon.Ins.aIsWaitingHeart);
        Host.Step();
        Assert.Equal("120초", timer.CountTimeText.text);
    }

    // ---- 6. Logo loading

    [Fact]
    public void LogoLoadingRisesToAHundredPercentThenOpensTheLobby()
    {
        var logo = Make("Logo", active: false).AddComponent<LogoManager>();
        logo.LoadingProgress = Add<Text>("Progress");
        logo.LoadingProgress_S = Add<Text>("ProgressS");
        logo.progressBar = Add<Image>("Bar");
        logo.gameObject.SetActive(true);
        // Each frame then writes the progress text; the loop stops once a scene becomes active or
        // after 20 frames.
        logo.startAsynchronousLoad();
        var shown = new List<string>();
        for (int i = 0; i < 20 && Host.ActiveScene == null; i++)
        {
            Host.Step();
            shown.Add(logo.LoadingProgress.text);
        }
        Assert.Equal("1", Host.ActiveScene);
        Assert.Equal("100%", shown.Last());
        Assert.Equal(1, logo.progressBar.fillAmount);
        Assert.Equal(logo.LoadingProgress.text, logo.LoadingProgress_S.text);
        // 33% must show up on some frame, so progress is displayed in steps and does not jump
        // straight to 100%.
        Assert.Contains("33%", shown);
    }

    // ---- 7. Small screens

    [Fact]
    public void ExitReviewAndPermissionScreens()
    {
        var exit = Add<LobbyExit>("LobbyExit");
        exit.ExitSet = Make("ExitSet", active: false);
        Host.Step();
        Assert.False(exit.ExitSet.activeSelf);
        // The key press is read on the next frame, which opens the exit panel.
        Host.Press(KeyCode.Escape);
        Host.Step();
        Assert.True(exit.ExitSet.activeSelf);
        exit.Exit();
        Assert.True(Host.QuitRequested);

        var review = Add<ReviewController>("Review");
        // The review button opens exactly one URL, a store page for the app, and hides the review
        // popup.
        review.GoReview();
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Host.OpenedUrls.Single());
        Assert.False(review.gameObject.activeSelf);
        review.gameObject.SetActive(true);
        review.CloseReview();
        Assert.False(review.gameObject.activeSelf);

        var popup = Add<PermissionPopup>("Permission");
        popup.gameObject.SetActive(false);
        int calls = 0;
        // Show activates the popup and keeps the callback; Hide runs it only once even when called
        // twice.
        popup.Show(() => calls++);
        Assert.True(popup.gameObject.activeSelf);
        popup.Hide();
        popup.Hide();
        Assert.Equal(1, calls);
        Assert.False(popup.gameObject.activeSelf);
    }

    // ---- 8. Bluetooth controller bridge

    const string Plugin = "com.qra.bleplugin.BluetoothModuleMain.";

    [Fact]
    public void TheBluetoothBridgeAnswersEachPluginCallback()
    {
        // Kept inactive so start-up runs after the status image, texts and sprites are wired.
        var g = Make("BLE", active: false);
        var ble = g.AddComponent<CameraScript>();
        ble.mStatusImage = Make("Status");
        ble.mStatusImage.AddComponent<Image>();
        ble.mStatusText = Add<Text>("StatusText");
        ble.mDataText = Add<Text>("DataText");
        ble.greenImage = new Sprite("Green");
        ble.redImage = new Sprite("Red");
        ble.yellowImage = new Sprite("Yellow");
        // No field holds this label; the component is expected to find it and change its text, so
        // its name matters.
        var word = Add<Text>("FaveConnectText_");
        g.SetActive(true);
        // Activation initialises the plugin and fetches the current activity.
        Assert.Contains(Plugin + "initResources()", Host.AndroidCalls);
        Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity", Host.AndroidCalls);

        // Sends one JSON callback and returns the plugin methods it triggered, in the format
        // Answer2 builds.
        string Answer(string json) { return Answer2(() => ble.PluginCallback(json)); }
        // Each step of the connection flow must answer with the next plugin call: usable leads to
        // the permission check, permission to the enable check or a request, enabled to the device
        // list and a scan, a device to a list item, and a picked device to stopping the scan and
        // connecting. A refused request leads to no call at all.
        Assert.Equal("checkPermission()", Answer("{\"type\":\"useable\",\"data\":\"true\"}"));
        Assert.StartsWith("showMessageDialog(", Answer("{\"type\":\"useable\",\"data\":\"false\"}"));
        Assert.Equal("checkEnable()", Answer("{\"type\":\"permission\",\"data\":\"true\"}"));
        Assert.Equal("requestPermission()", Answer("{\"type\":\"permission\",\"data\":\"false\"}"));
        Assert.Equal("checkEnable()", Answer("{\"type\":\"requestpermission\",\"data\":\"true\"}"));
        Assert.Equal("", Answer("{\"type\":\"requestpermission\",\"data\":\"false\"}"));
        Assert.Equal("showListDialog();startScanDevice()", Answer("{\"type\":\"enable\",\"data\":\"true\"}"));
        Assert.Equal("enableBluetooth()", Answer("{\"type\":\"enable\",\"data\":\"false\"}"));
        Assert.Equal("addListDialogItem(AA:01)", Answer("{\"type\":\"device\",\"data\":{\"address\":\"AA:01\"}}"));
        Assert.Equal("stopScanDevice();connectDevice(AA:01)", Answer("{\"type\":\"dialog\",\"data\":{\"result\":\"1\",\"address\":\"AA:01\"}}"));
        Assert.Equal("stopScanDevice()", Answer("{\"type\":\"dialog\",\"data\":{\"result\":\"0\"}}"));

        // Connect result 2 means connected: the progress view closes, the status turns green, the
        // label offers Disconnect, and the controller setting switches to 5.
        Assert.Equal("dissmissProgressView()", Answer("{\"type\":\"connection\",\"data\":{\"connectresult\":\"2\",\"address\":\"AA:01\"}}"));
        Assert.Equal("Connected", ble.mStatusText.text);
        Assert.Equal("Green", ble.mStatusImage.GetComponent<Image>().sprite.name);
        Assert.Equal("Disconnect", word.text);
        Assert.True(ins.aIsUseFave);
        Assert.Equal(5, PlayerPrefs.GetInt("Controller"));

        // The x and y values arrive as strings and are parsed into floats and written to the data
        // text.
        Answer("{\"type\":\"data\",\"data\":{\"datax\":\"1.5\",\"datay\":\"-2\"}}");
        Assert.Equal("X : 1.5 Y : -2", ble.mDataText.text);
        Assert.Equal(1.5f, ble.aDataaX);
        Assert.Equal(-2f, ble.aDataaY);

        // Korean is set first so the label text after disconnecting comes from Korean; oneClick
        // while connected disconnects, clears aIsUseFave and sets Controller back to 0.
        ins.SystemLanguage_ = SystemLanguage.Korean;
        Assert.Equal("disconnectDevice()", Answer2(ble.oneClick));
        Assert.Equal("기기 연결", word.text);
        Assert.False(ins.aIsUseFave);
        Assert.Equal(0, PlayerPrefs.GetInt("Controller"));

        // Result 3 shows the connecting status in yellow; result 0 then also raises a message
        // dialog, shows the word null in the data text and turns the status red.
        Answer("{\"type\":\"connection\",\"data\":{\"connectresult\":\"3\"}}");
        Assert.Equal("Connecting", ble.mStatusText.text);
        Assert.Equal("Yellow", ble.mStatusImage.GetComponent<Image>().sprite.name);
        ins.SystemLanguage_ = SystemLanguage.Japanese;
        Assert.StartsWith("dissmissProgressView();showMessageDialog(", Answer("{\"type\":\"connection\",\"data\":{\"connectresult\":\"0\"}}"));
        Assert.Equal("DisConnected", ble.mStatusText.text);
        Assert.Equal("null", ble.mDataText.text);
        Assert.Equal("Connect", word.text);
        Assert.Equal("Red", ble.mStatusImage.GetComponent<Image>().sprite.name);
        // oneClick while disconnected starts the flow again from the permission check.
        Assert.Equal("checkPermission()", Answer2(ble.oneClick));

        // Device status 2 counts as connected, and connect result 1 as disconnected.
        Answer("{\"type\":\"status\",\"data\":{\"devicestatus\":\"2\"}}");
        Assert.True(ins.aIsUseFave);
        Assert.Equal(5, PlayerPrefs.GetInt("Controller"));
        Answer("{\"type\":\"connection\",\"data\":{\"connectresult\":\"1\"}}");
        Assert.False(ins.aIsUseFave);
        Assert.Equal(0, PlayerPrefs.GetInt("Controller"));
        Assert.Equal("getStatus()", Answer2(ble.chgeckStatus));

        Host.AndroidCalls.Clear();
        // After a scene load, a second bridge is expected to destroy itself while the first
        // survives, and no second initialisation reaches the plugin.
        SceneManager.LoadScene(1);
        var again = Make("BLE").AddComponent<CameraScript>();
        Host.Step();
        Assert.True(again == null && ble != null);
        Assert.DoesNotContain(Plugin + "initResources()", Host.AndroidCalls);
    }

    /// <summary>
    /// Clears the recorded Android calls, runs the action, then drops the plugin's Log calls and
    /// the class prefix. For example, two calls give "stopScanDevice();connectDevice(AA:01)", and
    /// no call at all gives "".
    /// </summary>
    static string Answer2(System.Action call)
    {
        Host.AndroidCalls.Clear();
        call();
        return string.Join(";", Host.AndroidCalls.Where(c => !c.StartsWith(Plugin + "Log")).Select(c => c.Substring(Plugin.Length)));
    }

    // ---- 9. Coupon screen

    [Fact]
    public void TheCouponScreenReachesTheCouponServiceAndGoesBack()
    {
        // Start-up of the coupon screen starts a session with the coupon plugin.
        Add<SecondScene>("Coupon");
        Host.Step();
        Assert.Equal(new[] { "startSession" }, IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls);
        // The clicks hit buttons drawn at fixed screen positions; these two bring about the coupon
        // dialog and coupon check calls without leaving the scene.
        Host.Click(20, 970);
        Host.Step();
        Host.Click(330, 1000);
        Host.Step();
        Assert.Contains("showCouponDialog(True)", IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls);
        Assert.Contains("checkCoupon(YOUR_COUPON_CODE)", IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls);
        Assert.Null(Host.ActiveScene);
        // The third position loads scene 0.
        Host.Click(100, 100);
        Host.Step();
        Assert.Equal("0", Host.ActiveScene);
    }
}
