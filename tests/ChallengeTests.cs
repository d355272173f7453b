/*
 * Tests the lobby challenge button in a live scene. The constructor builds the persistent object,
 * a folder read by file URI for bundle versions, the tip and loading UI and the ChallengeManager,
 * then seeds hearts, stage clears and the challenge score. Online and Offline replace HttpClient's
 * static default proxy: Online points it at a loopback stub that answers 200, and Offline at a
 * port where nothing listens. The probe finishes asynchronously, so tests call startChallenge and
 * then poll with StepUntil. Dispose stops the stub and restores the saved proxy.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The lobby's challenge button. The connectivity probe goes through HttpClient's default proxy,
/// which points at a server on loopback (or at a closed loopback port for offline); the bundle
/// versions are read from a file:// folder.
/// </summary>
public class ChallengeTests : SceneTest
{
    /// <summary>
    /// Captured before any test swaps it, so Dispose can put the static default proxy back for
    /// later tests.
    /// </summary>
    readonly IWebProxy originalProxy = HttpClient.DefaultProxy;
    /// <summary>
    /// Port 0 lets the system pick a free port; Online reads the chosen one from LocalEndpoint only
    /// after Start.
    /// </summary>
    readonly TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
    readonly InsDonDestroy ins;
    readonly ChallengeManager challenge;
    readonly GameObject loading, noInternet;
    readonly string server;

    public ChallengeTests()
    {
        ins = Persistent();
        // A successful online start is expected to store version 3, and the offline test must
        // store 3 itself to be let through.
        ins.MadrunnerVersion = 3;
        server = Path.Combine(Data, "server");
        Directory.CreateDirectory(server);
        // Bundle versions are read from this folder through its file URI, so Online only has to
        // write a text file into it.
        ins.TargetServerURI = new Uri(server).AbsoluteUri;
        // One bundle with a stored local version of 4: the versions text challenge1/4 matches it
        // and challenge1/5 does not.
        ins.BundleNameList.Add("challenge1");
        File.WriteAllText(Path.Combine(Data, "challenge1"), "bundle");
        PlayerPrefs.SetInt("challenge1Version", 4);

        var tips = Add<TipManager>("TipManager");
        for (int i = 0; i < 6; i++) tips.TipList.Add("팁" + i);
        Make("Main_BUTTON");
        noInternet = Make("NoInternetConnection");
        Make("Message", noInternet, false);

        // Created inactive so every field below is set before the object is activated at the end
        // of this block.
        var g = Make("ChallengeManager", active: false);
        challenge = g.AddComponent<ChallengeManager>();
        challenge.NoSansoView = Make("NoSanso", active: false);
        challenge.Stage1NotClear = Make("Stage1NotClear", active: false);
        challenge.SorryLeaderBoardView = Make("Sorry");
        challenge.CantPlayTempChar = Make("CantPlayTempChar", active: false);
        challenge.BestScore = Add<Text>("BestScore");
        loading = challenge.LoadingScreen = Make("Loading", active: false);
        var panel = Make("Panel", loading);
        for (int i = 0; i < 6; i++) Add<Text>("Text" + i, panel);
        g.SetActive(true);

        // Five hearts: a successful start is expected to leave 2, so it costs 3, while a refused
        // start leaves 5.
        InsCommon.Ins.aTotalHeart = 5;
        foreach (var stage in new[] { 0, 1, 6 }) InsNonGameData.Ins.aEasyEachStageClear[stage] = true;
        InsNonGameData.Ins.aChallengePoint = 777;
        InsNonGameData.Ins.aIsChallengeMode = true;
    }

    public override void Dispose()
    {
        // Stopping the listener first makes the pending AcceptTcpClientAsync throw, which ends the
        // accept loop through its catch; only then is the saved proxy restored.
        proxy.Stop();
        HttpClient.DefaultProxy = originalProxy;
        base.Dispose();
    }

    void Online(string versions)
    {
        File.WriteAllText(Path.Combine(server, "AssetbundleVersionsText.txt"), versions);
        proxy.Start();
        // HttpClient's default proxy now points at this listener, so the connectivity probe is
        // answered locally.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
        Task.Run(async () =>
        {
            while (true)
            {
                TcpClient client;
                try { client = await proxy.AcceptTcpClientAsync(); } catch { return; }
                using (client)
                {
                    var stream = client.GetStream();
                    var buffer = new byte[4096];
                    // Reads until the blank line that ends the request headers; any request body
                    // is ignored.
                    var request = new StringBuilder();
                    while (!request.ToString().Contains("\r\n\r\n")) request.Append(Encoding.ASCII.GetString(buffer, 0, await stream.ReadAsync(buffer)));
                    // The same fixed two-byte reply for every request; Connection: close together
                    // with the using block means one request per connection.
                    var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                    await stream.WriteAsync(answer);
                }
            }
        });
    }

    static void Offline()
    {
        // Start followed by Stop yields a loopback port with nothing listening, so proxied
        // requests are refused.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
    }

    /// <summary>
    /// Allows up to 1000 engine steps with 2 ms sleeps between them; on timeout it returns quietly
    /// and leaves the following asserts to fail.
    /// </summary>
    static void StepUntil(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++)
        {
            Host.Step();
            Thread.Sleep(2);
        }
    }

    /// <summary>
    /// The first Host.Step runs start-up. ClearPoint keys from 1 upward are expected to be zeroed,
    /// so ClearPoint0 keeps its 5.
    /// </summary>
    [Fact]
    public void StartClearsChallengeModeShowsTheBestScoreAndResetsStageKeysFromOne()
    {
        PlayerPrefs.SetInt("ClearPoint0", 5);
        PlayerPrefs.SetInt("ClearPoint7", 5);
        PlayerPrefs.SetInt("AllCoin", 9);
        Host.Step();
        Assert.False(InsNonGameData.Ins.aIsChallengeMode);
        Assert.Equal("777", challenge.BestScore.text);
        Assert.Equal(5, PlayerPrefs.GetInt("ClearPoint0"));
        Assert.Equal(0, PlayerPrefs.GetInt("ClearPoint7"));
        Assert.Equal(0, PlayerPrefs.GetInt("AllCoin"));
    }

    /// <summary>
    /// Each block satisfies the previous gate and breaks the next one: 2 hearts, then infinite
    /// hearts with character 3, then easy stage 6 uncleared, then a second bundle name. The update
    /// panel opens, and two seconds later no scene has loaded and hearts are still 2.
    /// </summary>
    [Fact]
    public void GatesRefuseInOrderHeartsCharacterClearedStagesAndBundles()
    {
        Host.Step();
        InsCommon.Ins.aTotalHeart = 2;
        challenge.startChallenge();
        Assert.True(challenge.NoSansoView.activeSelf);

        InsNonGameData.Ins.aIsInfiniteHeart = true;
        InsCommon.Ins.aSelectedCharacterIndex = 3;
        challenge.startChallenge();
        Assert.True(challenge.CantPlayTempChar.activeSelf);

        InsCommon.Ins.aSelectedCharacterIndex = 0;
        InsNonGameData.Ins.aEasyEachStageClear[6] = false;
        challenge.startChallenge();
        Assert.True(challenge.Stage1NotClear.activeSelf);
        challenge.stage1NotClearViewClose();
        Assert.False(challenge.Stage1NotClear.activeSelf);

        InsCommon.Ins.aEachStageIsClear[6] = true;
        ins.BundleNameList.Add("challenge2");
        challenge.startChallenge();
        Assert.True(ins.NeedUpdateSet.activeSelf);
        Host.Run(2);
        Assert.Null(Host.ActiveScene);
        Assert.Equal(2, InsCommon.Ins.aTotalHeart);
    }

    /// <summary>
    /// A matching version lets the start go through: hearts drop from 5 to 2, stage 0 is selected
    /// and the same tip shows in Text4 and Text5. The scene load is expected after about one
    /// second: not yet at 0.9 s, done by 1.1 s.
    /// </summary>
    [Fact]
    public void OnlineWithMatchingBundlesStartsTheChallengeAtStageZero()
    {
        Online("challenge1/4");
        Host.Step();
        challenge.startChallenge();
        StepUntil(() => loading.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("MadRunnerVersion_"));
        Assert.True(InsNonGameData.Ins.aIsChallengeMode);
        Assert.Equal(2, InsCommon.Ins.aTotalHeart);
        Assert.True(InsCommon.Ins.aIsWaitingHeart);
        Assert.Contains("ButtonMain", AudioController.PlayHistory);
        Assert.Null(AudioController.Music);
        Assert.Equal(0, InsCommon.Ins.aSelectedStageIndex);
        Assert.Equal(2, ins.aStageLevel);
        Assert.Equal(1, ins.aSelectedStepIndex);
        Assert.Null(GameObject.Find("Main_BUTTON"));
        var tip = loading.transform.GetChild(0).GetChild(4).GetComponent<Text>();
        Assert.StartsWith("\nYou", tip.text);
        Assert.Equal(tip.text, loading.transform.GetChild(0).GetChild(5).GetComponent<Text>().text);
        Assert.Same(ins.KoreanFont, tip.font);
        Host.Run(0.9f);
        Assert.Null(Host.ActiveScene);
        Host.Run(0.2f);
        Assert.Equal("Scene0", Host.ActiveScene);
    }

    /// <summary>
    /// Remote version 5 against the stored 4 opens the update panel without spending hearts.
    /// </summary>
    [Fact]
    public void OnlineWithAnotherBundleVersionOpensTheUpdatePanel()
    {
        Online("challenge1/5");
        Host.Step();
        challenge.startChallenge();
        StepUntil(() => ins.NeedUpdateSet.activeSelf);
        Assert.True(ins.NeedUpdateSet.activeSelf);
        Assert.Equal(5, InsCommon.Ins.aTotalHeart);
        Assert.False(InsNonGameData.Ins.aIsChallengeMode);
    }

    /// <summary>
    /// Offline, the first start shows the no-internet message; storing version 3, equal to
    /// ins.MadrunnerVersion, lets the second start load Scene0 and spend 3 hearts.
    /// </summary>
    [Fact]
    public void OfflineIsRefusedUnlessThisVersionWasConfirmedBefore()
    {
        Offline();
        Host.Step();
        challenge.startChallenge();
        StepUntil(() => noInternet.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(noInternet.transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(5, InsCommon.Ins.aTotalHeart);

        PlayerPrefs.SetInt("MadRunnerVersion_", 3);
        challenge.startChallenge();
        StepUntil(() => Host.ActiveScene != null);
        Assert.Equal("Scene0", Host.ActiveScene);
        Assert.Equal(2, InsCommon.Ins.aTotalHeart);
    }

    [Fact]
    public void LeaderboardNeedsASignInAndTheSorryViewCloses()
    {
        challenge.ShowLeaderBoard();
        Assert.Equal(0, Host.LeaderboardShown);
        challenge.sorryLeaderBoardViewClose();
        Assert.False(challenge.SorryLeaderBoardView.activeSelf);
    }
}
