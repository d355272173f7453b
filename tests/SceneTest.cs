/*
 * Base class for every test class here. The constructor resets the simulated engine host into a
 * fresh temporary data folder and replaces the game's static singletons; Dispose resets the host
 * again, deletes the folder and fails the test if any engine callback threw. The assembly
 * attribute turns off parallel runs because the host and the singletons are static and shared by
 * all tests. Make, Add and Persistent build scene objects, and the four physics helpers send
 * trigger and collision messages through the host.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine, fresh singletons and its own data folder, and fails if
/// any engine callback threw.
/// </summary>
public abstract class SceneTest : IDisposable
{
    /// <summary>
    /// A new GUID for each test instance, so saved data from one test cannot reach another.
    /// </summary>
    protected readonly string Data = Path.Combine(Path.GetTempPath(), "runner-tests", Guid.NewGuid().ToString("N"));

    protected SceneTest()
    {
        // The host is reset before the singletons are replaced, so new objects never see the
        // previous test's scene.
        Host.Reset(Data);
        ResetSingletons();
    }

    /// <summary>What a restart of the app forgets: every static the game keeps.</summary>
    protected static void ResetSingletons()
    {
        InsCommon.Ins = new InsCommon();
        InsNonGameData.Ins = new InsNonGameData();
        InsCommonAchievement.Ins = new InsCommonAchievement();
        InsTapjoyData.Ins = new InsTapjoyData();
        InsTopObject.Ins = new InsTopObject();
        // Sets two private static fields to null through reflection, so handlers attached in an
        // earlier test are not called again; a missing field would throw here.
        foreach (var (type, name) in new[] { (typeof(Health), "OnDie"), (typeof(LobbyManager), "OnChange") })
            type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    public virtual void Dispose()
    {
        // The exceptions are copied before Reset clears them, and the assertion comes last so the
        // reset and folder cleanup still happen when it fails.
        var thrown = Host.Exceptions.ToArray();
        Host.Reset(Data);
        if (Directory.Exists(Data)) Directory.Delete(Data, true);
        Assert.Empty(thrown);
    }

    protected static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        // Passing false keeps the child's local position, rotation and scale as they are, rather
        // than keeping its world placement.
        if (parent != null) g.transform.SetParent(parent.transform, false);
        g.SetActive(active);
        return g;
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>The persistent objects: "InsDonDestroy" with its inspector data, and a LanguageDictionary.</summary>
    protected static InsDonDestroy Persistent(int stages = 8)
    {
        // Kept inactive while fonts and lists are filled, so its start-up sees complete data;
        // LanguageDictionary is added only after activation.
        var g = new GameObject("InsDonDestroy");
        g.SetActive(false);
        var ins = g.AddComponent<InsDonDestroy>();
        ins.NormalFont = new Font("Normal");
        ins.KoreanFont = new Font("Korean");
        for (int i = 0; i < stages; i++)
        {
            // Stage i gets sort index i, title "Stage" + i, all three levels developed and scene
            // name "Scene" + i, which the stage and rank tests expect back.
            ins.StageInformList.Add(new InsDonDestroy.StageInform { StageIndex = i, StageSortIndex = i, StageTitle_ = "Stage" + i });
            ins.StageLevelDevelopInformList.Add(new InsDonDestroy.StageLevelDevelopInform { IsEasyStageDeveloped = true, IsNormalStageDeveloped = true, IsHardStageDeveloped = true });
            ins.SceneNames_OrderbyIndex.Add("Scene" + i);
        }
        ins.NeedUpdateSet = Make("NeedUpdateSet", active: false);
        g.SetActive(true);
        g.AddComponent<LanguageDictionary>();
        return ins;
    }

    protected static void Enter(GameObject piece, GameObject other) { Host.Trigger(piece, "OnTriggerEnter", other); }
    protected static void Exit(GameObject piece, GameObject other) { Host.Trigger(piece, "OnTriggerExit", other); }
    protected static void Touch(GameObject piece, GameObject other) { Host.Collide(piece, "OnCollisionEnter", other); }
    protected static void Leave(GameObject piece, GameObject other) { Host.Collide(piece, "OnCollisionExit", other); }
}
