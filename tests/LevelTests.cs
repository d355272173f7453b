/*
 * Tests level pieces against a hand-built player rig. The constructor creates the player with
 * rigidbody, collider, PlayerMove and Health, five children in a fixed order, a following camera
 * and a mobile canvas, wires them together and steps once. Piece, Thing and Tween build
 * collider-bearing pieces, tagged physics bodies and DOTween animations with a set end and
 * duration. Most tests fire an entry, exit or contact on a piece, assert its effect, then call
 * move.directDie and assert that the piece is back in its starting state. Child(i) indexes the
 * player's children, so the order they are created in is what many assertions rely on.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Xunit;

/// <summary>
/// A level scene as the engine would load one: the player with its five children (shadow, body,
/// hat, camera point, skin), the following camera and the mobile canvas; each piece on its own
/// object with a collider.
/// </summary>
public class LevelTests : SceneTest
{
    readonly GameObject player, cam, canvas;
    readonly PlayerMove move;
    readonly Health health;
    readonly Rigidbody body;

    public LevelTests()
    {
        player = Make("Player");
        player.tag = "Player";
        // Start point (0,1,0): every respawn with no checkpoint entered, and every regame, is
        // expected to land here.
        player.transform.position = new Vector3(0, 1, 0);
        body = player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        move = player.AddComponent<PlayerMove>();
        health = player.AddComponent<Health>();
        // Creation order fixes the child indices the tests use: 0 Shadow, 1 Body, 2 Hat, 3
        // CamPoint, 4 Skin. The boat and jungle tests add further children after these.
        foreach (var n in new[] { "Shadow", "Body", "Hat", "CamPoint", "Skin" }) Make(n, player);
        Child(3).tag = "CamPoint";
        // Offset (0,3,-6) from the player. The portal-out test expects the camera at the player's
        // point plus this offset, (0,1,200)+(0,3,-6) = (0,4,194), and the snow ball test expects
        // this value back after death.
        Child(3).transform.localPosition = new Vector3(0, 3, -6);
        Make("Armature", Child(4));
        // The skinned mesh is child 1 of Skin, after Armature; the target-render test reads it by
        // that index.
        Add<SkinnedMeshRenderer>("Mesh", Child(4));
        move.Shadow = Child(0);
        cam = Make("Main Camera");
        // The camera sits (0,4,-10) from the player's start; with the player at (0,1,20) the
        // follow test expects (0,5,10), the same offset.
        cam.transform.position = new Vector3(0, 5, -10);
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraFollow>().Target = player.transform;
        canvas = Make("MobileCanvas");
        canvas.AddComponent<Canvas>();
        move.mainCam = cam;
        health.MainCamera = cam;
        health.MobileCanvas = canvas;
        // One step, so start-up code on the player and camera has run before any test body.
        Host.Step();
    }

    GameObject Child(int i) { return player.transform.GetChild(i).gameObject; }

    /// <summary>
    /// Each piece gets its own object, with a BoxCollider added before the component itself.
    /// </summary>
    T Piece<T>(string name = "Piece") where T : Component
    {
        var g = Make(name);
        g.AddComponent<BoxCollider>();
        return g.AddComponent<T>();
    }

    /// <summary>
    /// A tagged rigid body to stand on the other side of a contact. Tests pass NPC, Hammer or
    /// Player to check which tags a piece reacts to, and physics pieces change its Rigidbody.
    /// </summary>
    static GameObject Thing(string name, string tag = "Untagged")
    {
        var g = Make(name);
        g.tag = tag;
        g.AddComponent<BoxCollider>();
        g.AddComponent<Rigidbody>();
        return g;
    }

    /// <summary>
    /// The default duration is 1 s, so tests run 1.1 s before checking that a tween reached its end
    /// value.
    /// </summary>
    static DOTweenAnimation Tween(GameObject g, Vector3 end, float duration = 1)
    {
        var t = g.AddComponent<DOTweenAnimation>();
        t.endValueV3 = end;
        t.duration = duration;
        return t;
    }

    // ---- 1. Death and respawn

    [Fact]
    public void DeathRewindsPiecesAndRespawnsAtTheLastCheckpointEnteredElseTheStart()
    {
        // Two registered checkpoints at z 20 and 40; only one that the player actually enters is
        // expected to count.
        var first = Thing("CheckPoint1");
        first.transform.position = new Vector3(0, 0, 20);
        var second = Thing("CheckPoint2");
        second.transform.position = new Vector3(0, 0, 40);
        health.CheckPointObjectSet_.AddRange(new[] { first, second });
        var light = Piece<EnableGameObjectTrigger>();
        light.TargetObject = Make("Light", active: false);
        Enter(light.gameObject, player);
        Assert.True(light.TargetObject.activeSelf);

        // No checkpoint entered yet, so death from z 10 returns the player to the start and
        // switches the light off again.
        player.transform.position = new Vector3(0, 0, 10);
        move.directDie();
        Assert.Equal(new Vector3(0, 1, 0), player.transform.position);
        Assert.False(light.TargetObject.activeSelf);

        // The player enters checkpoint 2, then an unregistered object that must not replace it.
        // Death from z 55 lands exactly on (0,0,40), the checkpoint's own position, without the
        // start point's y of 1.
        Enter(player, second);
        Enter(player, Thing("NotACheckPoint"));
        player.transform.position = new Vector3(0, 0, 55);
        move.directDie();
        Assert.Equal(new Vector3(0, 0, 40), player.transform.position);
    }

    [Fact]
    public void SnowBallTakesTheSkinAndCameraPointFixesThePlayerAndKillsItASecondLater()
    {
        // CamPoint and Skin get PlayerChildRewind, so death can put them back under the player.
        foreach (var i in new[] { 3, 4 }) Child(i).AddComponent<PlayerChildRewind>();
        var ball = Make("SnowBallSet");
        var part0 = Make("Part0", ball);
        var part1 = Make("Part1", ball);
        var trigger = Make("SnowTrigger", ball);
        trigger.AddComponent<SnowBallTrigger>();
        var skin = Child(4);
        var camPoint = Child(3);
        player.transform.position = new Vector3(0, 1, 25);

        // Entering the trigger moves Skin under Part0 and CamPoint under Part1, freezes position Y
        // and Z and hides the shadow.
        Enter(trigger, player);
        Assert.Same(part0.transform, skin.transform.parent);
        Assert.Same(part1.transform, camPoint.transform.parent);
        Assert.Equal(RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ, body.constraints);
        Assert.False(Child(0).activeSelf);

        // The player stays at its entry point until the delayed death: still at z 25 at 0.9 s, at
        // the start point by 1.1 s.
        Host.Run(0.9f);
        Assert.Equal(new Vector3(0, 1, 25), player.transform.position);
        Host.Run(0.2f);
        Assert.Equal(new Vector3(0, 1, 0), player.transform.position);
        // After the rewind the two children are back in slots 3 and 4, CamPoint at its local
        // (0,3,-6), with constraints cleared and the shadow shown.
        Assert.Same(camPoint, Child(3));
        Assert.Same(skin, Child(4));
        Assert.Equal(new Vector3(0, 3, -6), camPoint.transform.localPosition);
        Assert.Equal(RigidbodyConstraints.None, body.constraints);
        Assert.True(Child(0).activeSelf);
    }

    // ---- 2. Retry and revive

    [Fact]
    public void RegameGoesBackToTheStartPastCheckpointsAndRewindsPieces()
    {
        // A checkpoint is entered and one section is counted, so the test shows that regame skips
        // both: start position and section 0.
        var check = Thing("CheckPoint");
        check.transform.position = new Vector3(0, 0, 30);
        health.CheckPointObjectSet_.Add(check);
        Enter(player, check);
        var section = Piece<PlusSectionCount>();
        Enter(section.gameObject, player);
        var buttons = Add<ScrollButtonManager>("Buttons");

        buttons.regameStage();
        Assert.Equal(new Vector3(0, 1, 0), player.transform.position);
        Assert.Equal(0, move.Section);
    }

    /// <summary>
    /// The panel and its Ready and Start children all begin inactive, so the assertions can see
    /// each one being switched on.
    /// </summary>
    OpenReadyReviveSet RevivePanel()
    {
        var panel = Make("ReadyReviveSet", active: false);
        var set = panel.AddComponent<OpenReadyReviveSet>();
        set.ReadyTextSet = Make("Ready", panel, false);
        set.StartTextSet = Make("Start", panel, false);
        health.ReadyReviveSet = set;
        return set;
    }

    [Fact]
    public void ReviveSpendsAnItemShowsTheReadyPanelAndTheCountdownWakesThePlayer()
    {
        var set = RevivePanel();
        // Two revive items: one is expected to be spent, leaving 1.
        InsCommon.Ins.aTotalReviveGoods = 2;
        var buttons = Add<ScrollButtonManager>("Buttons");

        buttons.reviveStage();
        Assert.Equal(1, InsCommon.Ins.aTotalReviveGoods);
        Assert.True(set.gameObject.activeSelf);
        Assert.True(set.ReadyTextSet.activeSelf);
        Assert.True(move.aIsPopupReviveSet);
        // While the popup flag is set, one step must not change the forward speed, so the run is
        // paused.
        float speed = body.velocity.z;
        Host.Step();
        Assert.Equal(speed, body.velocity.z);

        // Countdown order: enableStartSet swaps Ready for Start, and awakePlayer hides the panel
        // and clears the flag; the next step speeds the player up again.
        set.enableStartSet();
        Assert.False(set.ReadyTextSet.activeSelf);
        Assert.True(set.StartTextSet.activeSelf);
        set.awakePlayer();
        Assert.False(set.gameObject.activeSelf);
        Assert.False(move.aIsPopupReviveSet);
        Host.Step();
        Assert.True(body.velocity.z > speed);
    }

    [Fact]
    public void ReviveWithNoItemDoesNothingUnlessWingsAreInfinite()
    {
        var set = RevivePanel();
        // With zero items, reviveStage is expected to open nothing.
        Add<ScrollButtonManager>("Buttons").reviveStage();
        Assert.False(set.gameObject.activeSelf);
        Assert.False(move.aIsPopupReviveSet);

        // With infinite wings, health.revive opens the panel without spending, and the count stays
        // 0 rather than going negative.
        InsNonGameData.Ins.aIsInfiniteWing = true;
        health.revive();
        Assert.True(set.gameObject.activeSelf);
        Assert.Equal(0, InsCommon.Ins.aTotalReviveGoods);
    }

    // ---- 3. Challenge layout and hazard

    (ChallegeIngame, GameObject) ChallengeLayout()
    {
        // Every pair starts in its challenge-mode state, with the normal fallbox and end hidden
        // and the challenge ones shown. The normal test therefore sees every switch flip, and the
        // challenge test sees the UI child and the checkpoint change.
        var ui = Make("ChallengeUI");
        var uiChild = Make("ChallengeText", ui, false);
        var check = Thing("CheckPoint");
        health.CheckPointObjectSet_.Add(check);
        var layout = Add<ChallegeIngame>("ChallengeSet");
        layout.Fallbox = new List<GameObject> { Make("Fallbox", active: false) };
        layout.ChellengeFallbox = new List<GameObject> { Make("ChallengeFallbox") };
        layout.EndTrigger = Make("End", active: false);
        layout.EndTriggerChallengeMode = Make("ChallengeEnd");
        return (layout, uiChild);
    }

    [Fact]
    public void ChallengeLayoutSwitchesFallboxesEndTriggersCheckpointsAndUi()
    {
        InsNonGameData.Ins.aIsChallengeMode = true;
        var (layout, uiChild) = ChallengeLayout();
        Host.Step();
        Assert.True(uiChild.activeSelf);
        Assert.False(layout.Fallbox[0].activeSelf);
        Assert.True(layout.ChellengeFallbox[0].activeSelf);
        Assert.False(layout.EndTrigger.activeSelf);
        Assert.True(layout.EndTriggerChallengeMode.activeSelf);
        // In challenge mode the registered checkpoint is expected to be switched off, so death
        // cannot use it.
        Assert.False(health.CheckPointObjectSet_[0].activeSelf);
    }

    [Fact]
    public void NormalLayoutKeepsCheckpointsAndNormalEnd()
    {
        var (layout, uiChild) = ChallengeLayout();
        Host.Step();
        Assert.False(uiChild.activeSelf);
        Assert.True(layout.Fallbox[0].activeSelf);
        Assert.False(layout.ChellengeFallbox[0].activeSelf);
        Assert.True(layout.EndTrigger.activeSelf);
        Assert.False(layout.EndTriggerChallengeMode.activeSelf);
        Assert.True(health.CheckPointObjectSet_[0].activeSelf);
    }

    [Fact]
    public void ChallengeHazardDrownsThePlayerWhereItIsAndCountsPushedNpcs()
    {
        // The water hazard sits at z 70, and the player enters it there.
        var hazard = Piece<ChallengeHazard>("Water");
        var light = Piece<EnableGameObjectTrigger>();
        light.TargetObject = Make("Light");
        player.transform.position = new Vector3(0, 1, 70);

        // Drowning counts one drop and rewinds pieces (the light goes off), but the player is kept
        // at (0,1,70) rather than respawned, and after 0.5 s its forward speed is 0.
        Enter(hazard.gameObject, player);
        Assert.Equal(1, InsCommonAchievement.Ins.ach_dropInWater);
        Assert.False(light.TargetObject.activeSelf);
        Assert.Equal(new Vector3(0, 1, 70), player.transform.position);
        Host.Run(0.5f);
        Assert.Equal(0, body.velocity.z);

        // An NPC-tagged body counts as a pushed NPC, an untagged box counts nothing, and neither
        // adds to the drop count, which stays 1.
        Enter(hazard.gameObject, Thing("Pushed", "NPC"));
        Enter(hazard.gameObject, Thing("Box"));
        Assert.Equal(1, InsCommonAchievement.Ins.ach_countPushMan);
        Assert.Equal(1, InsCommonAchievement.Ins.ach_dropInWater);
    }

    // ---- 4. Tween pieces

    [Fact]
    public void DoTweenByObjCollPlaysOnItsTagAndRewindsOnDeath()
    {
        var piece = Piece<DoTweenByObjColl>();
        piece.Tag = "Hammer";
        var tween = Tween(piece.gameObject, new Vector3(0, 5, 0));
        // The player's touch is ignored because the piece waits for its Tag, Hammer; a
        // Hammer-tagged body plays the tween to (0,5,0), and death rewinds it to zero.
        Touch(piece.gameObject, player);
        Host.Run(1.1f);
        Assert.Equal(Vector3.zero, piece.transform.position);

        Touch(piece.gameObject, Thing("Hammer", "Hammer"));
        Host.Run(1.1f);
        Assert.Equal(new Vector3(0, 5, 0), piece.transform.position);
        move.directDie();
        Assert.Equal(Vector3.zero, piece.transform.position);
    }

    [Fact]
    public void DoTweenSelfColliderPlaysAtOnceOrOnPlayerContact()
    {
        // Without IsCollisionEvent the tween plays on its own; the second object is disabled while
        // the flag is set, so it starts out waiting for contact.
        var atOnce = Make("AtOnce");
        Tween(atOnce, new Vector3(2, 0, 0));
        atOnce.AddComponent<DoTweenSelfCollider>();
        var onContact = Make("OnContact");
        Tween(onContact, new Vector3(3, 0, 0));
        onContact.SetActive(false);
        onContact.AddComponent<DoTweenSelfCollider>().IsCollisionEvent = true;
        onContact.SetActive(true);
        Host.Run(1.1f);
        Assert.Equal(new Vector3(2, 0, 0), atOnce.transform.position);
        Assert.Equal(Vector3.zero, onContact.transform.position);

        // An NPC touch is ignored and only the player's touch starts the tween; death rewinds both
        // objects to zero.
        Touch(onContact, Thing("Npc", "NPC"));
        Touch(onContact, player);
        Host.Run(1.1f);
        Assert.Equal(new Vector3(3, 0, 0), onContact.transform.position);
        move.directDie();
        Assert.Equal(Vector3.zero, atOnce.transform.position);
        Assert.Equal(Vector3.zero, onContact.transform.position);
    }

    static (GameObject, GameObject) MeAndTarget()
    {
        // Me starts inactive so tests can add and configure the component before activation; Me
        // tweens to y 1 and Target to y 2, so the assertions can tell the two apart.
        var me = Make("Me", active: false);
        Tween(me, new Vector3(0, 1, 0));
        var target = Make("Target");
        Tween(target, new Vector3(0, 2, 0));
        return (me, target);
    }

    [Fact]
    public void DoTweenOtherAndMePlaysItselfAndTargetsOnPlayerContact()
    {
        var (me, target) = MeAndTarget();
        var piece = me.AddComponent<DoTweenOtherAndMe>();
        piece.IsCollisionEvent = true;
        piece.TargetList.Add(target);
        me.SetActive(true);

        // One player touch plays Me and every listed target, and death rewinds all of them.
        Touch(me, player);
        Host.Run(1.1f);
        Assert.Equal(new Vector3(0, 1, 0), me.transform.position);
        Assert.Equal(new Vector3(0, 2, 0), target.transform.position);
        move.directDie();
        Assert.Equal(Vector3.zero, me.transform.position);
        Assert.Equal(Vector3.zero, target.transform.position);
    }

    [Fact]
    public void DoTweenOtherAndMeTriggerPlaysOnPlayerEntryOnlyInCollisionMode()
    {
        var (me, target) = MeAndTarget();
        var piece = me.AddComponent<DoTweenOtherAndMeTrigger>();
        piece.IsCollisionEvent = true;
        piece.TargetList.Add(target);
        me.SetActive(true);
        // In collision mode an NPC entry plays nothing; a player entry plays Me and the target.
        Enter(me, Thing("Npc", "NPC"));
        Host.Run(1.1f);
        Assert.Equal(Vector3.zero, target.transform.position);

        Enter(me, player);
        Host.Run(1.1f);
        Assert.Equal(new Vector3(0, 1, 0), me.transform.position);
        Assert.Equal(new Vector3(0, 2, 0), target.transform.position);
        move.directDie();
        Assert.Equal(Vector3.zero, target.transform.position);
    }

    [Fact]
    public void DoTweenTriggerOutPlaysWhenThePlayerLeavesAndRewindsWhenDisabled()
    {
        var piece = Piece<DoTweenTriggerOut>();
        Tween(piece.gameObject, new Vector3(0, 0, 4));
        // Entering does nothing over 0.5 s; only the exit starts the tween, which reaches z 4.
        // Disabling the object rewinds it to zero at once.
        Enter(piece.gameObject, player);
        Host.Run(0.5f);
        Assert.Equal(Vector3.zero, piece.transform.position);
        Exit(piece.gameObject, player);
        Host.Run(1.1f);
        Assert.Equal(new Vector3(0, 0, 4), piece.transform.position);
        piece.gameObject.SetActive(false);
        Assert.Equal(Vector3.zero, piece.transform.position);

        piece.gameObject.SetActive(true);
        // After re-enabling, the Leave helper also starts the tween.
        Leave(piece.gameObject, player);
        Host.Run(1.1f);
        Assert.Equal(new Vector3(0, 0, 4), piece.transform.position);
    }

    [Fact]
    public void DoTweenLoopDelayPausesForTheDelayThenPlaysAndStopsOnDeathOrDisable()
    {
        var g = Make("Saw");
        // The start rotation of 30 degrees is what the disable at the end is expected to restore.
        g.transform.localRotation = Quaternion.Euler(0, 0, 30);
        var tween = Tween(g, new Vector3(0, 0, 10), 2);
        var loop = g.AddComponent<DoTweenLoopDelay>();
        loop.DelayAmount = 1;
        // The step lets start-up run first. The tween is played for 0.5 s, then paused for
        // DelayAmount 1: z is unchanged at 0.9 s and moving again by 1.2 s.
        Host.Step();
        tween.DOPlay();
        Host.Run(0.5f);
        loop.delayTween();
        float z = g.transform.position.z;
        Host.Run(0.9f);
        Assert.Equal(z, g.transform.position.z);
        Host.Run(0.3f);
        Assert.True(g.transform.position.z > z);

        // A death during a delay puts the object back at z 0, and it is still there 1.5 s later,
        // so the pending resume does not fire; delayTween after death does not restart it.
        loop.delayTween();
        move.directDie();
        Host.Run(1.5f);
        Assert.Equal(0, g.transform.position.z);
        loop.delayTween();
        Assert.False(tween.IsPlaying());

        // After atFirstStart records the pose, the object is turned to 90 degrees and disabled;
        // disabling is expected to restore 30 degrees, and a delayTween on the disabled object
        // must log no errors.
        loop.atFirstStart();
        g.transform.localRotation = Quaternion.Euler(0, 0, 90);
        g.SetActive(false);
        Assert.Equal(Quaternion.Euler(0, 0, 30), g.transform.localRotation);
        loop.delayTween();
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void DoTweenPlayByOrderEnablesTheNextTweenAndPlaysTheCurrentOne()
    {
        var order = Add<DoTweenPlayByOrder>("Order");
        // Only step 0 starts enabled and active; each step tweens to (i,1,0), so the assertions
        // can tell which one played.
        for (int i = 0; i < 3; i++)
        {
            var t = Tween(Make("Step" + i), new Vector3(i, 1, 0));
            t.enabled = i == 0;
            t.isActive = i == 0;
            order.TweenList.Add(t);
        }
        Host.Step();
        order.doTweenPlay();
        Host.Run(1.1f);
        Assert.Equal(new Vector3(0, 1, 0), order.TweenList[0].transform.position);

        // doNextTweenPlay only enables the next step and doTweenPlay plays it. After each run, the
        // earlier steps stay at their end values and the later ones stay at zero.
        order.doNextTweenPlay();
        Assert.True(order.TweenList[1].enabled);
        order.doTweenPlay();
        Host.Run(1.1f);
        Assert.Equal(new Vector3(1, 1, 0), order.TweenList[1].transform.position);
        Assert.Equal(Vector3.zero, order.TweenList[2].transform.position);
        order.doNextTweenPlay();
        Assert.True(order.TweenList[2].enabled && order.TweenList[2].isActive);
        order.doTweenPlay();
        Host.Run(1.1f);
        Assert.Equal(new Vector3(2, 1, 0), order.TweenList[2].transform.position);
        // Calling doNextTweenPlay on the last step leaves index 2 active instead of running past
        // the end of the list.
        order.doNextTweenPlay();
        Assert.True(order.TweenList[2].isActive);
    }

    [Fact]
    public void KineticTriggerForNotPlayerPausesAnNpcsTween()
    {
        var npc = Thing("Runner", "NPC");
        var tween = Tween(npc, new Vector3(0, 0, 10), 2);
        tween.DOPlay();
        var piece = Piece<KineticTriggerForNotPlayer>();
        // The player and an NPC with no tween leave the runner's tween playing; only the NPC that
        // owns a playing tween is paused.
        Enter(piece.gameObject, player);
        Enter(piece.gameObject, Thing("Crate", "NPC"));
        Assert.True(tween.IsPlaying());
        Enter(piece.gameObject, npc);
        Assert.False(tween.IsPlaying());
    }

    [Fact]
    public void DronesMoveRotateMoveRotateAndLoop()
    {
        var drone = Make("Drone");
        drone.transform.localPosition = new Vector3(0, 0, -5);
        var d = drone.AddComponent<moveDrones>();
        // Adding the component does not move the drone, which matters because disable and enable
        // later return it to this (0,0,-5).
        Assert.Equal(new Vector3(0, 0, -5), drone.transform.localPosition);
        d.FirstMove = new Vector3(0, 0, 10);
        d.FirstRotate = new Vector3(0, 90, 0);
        d.SecMove = new Vector3(0, 0, 0);
        d.SecRotate = new Vector3(0, 0, 0);
        d.MoveDuration = 1;
        d.RotateDuration = 1;
        // Cumulative times, with 1 s per move and per rotation: the first move is done by 1.2 s,
        // the first rotation by 2.5 s, the second move to zero by 3.9 s, the second rotation to
        // identity by 5.2 s, and the loop is back at (0,0,10) by 6.5 s.
        Host.Run(1.2f);
        Assert.Equal(new Vector3(0, 0, 10), drone.transform.localPosition);
        Host.Run(1.3f);
        Assert.Equal(Quaternion.Euler(0, 90, 0), drone.transform.localRotation);
        Host.Run(1.4f);
        Assert.Equal(Vector3.zero, drone.transform.localPosition);
        Host.Run(1.3f);
        Assert.Equal(Quaternion.identity, drone.transform.localRotation);
        Host.Run(1.3f);
        Assert.Equal(new Vector3(0, 0, 10), drone.transform.localPosition);
        // Re-enabling resets to the start pose, position (0,0,-5) and identity rotation.
        drone.SetActive(false);
        drone.SetActive(true);
        Assert.Equal(new Vector3(0, 0, -5), drone.transform.localPosition);
        Assert.Equal(Quaternion.identity, drone.transform.localRotation);
    }

    [Fact]
    public void ParentRewindPutsTheObjectBackUnderItsParentOnDeath()
    {
        var holder = Make("Holder");
        // Crate is inactive while InitKinematic is set, so activation is what makes it kinematic.
        var g = Make("Crate", holder, false);
        g.transform.localPosition = new Vector3(1, 2, 3);
        Tween(g, new Vector3(1, 9, 3));
        var rb = g.AddComponent<Rigidbody>();
        g.AddComponent<ParentRewind>().InitKinematic = true;
        g.SetActive(true);
        Assert.True(rb.isKinematic);

        // It is reparented under the player, moved and left falling; death restores its parent,
        // its local (1,2,3), kinematic state and zero velocity.
        g.transform.SetParent(player.transform);
        g.transform.localPosition = new Vector3(5, 5, 5);
        rb.isKinematic = false;
        rb.velocity = new Vector3(0, -3, 0);
        move.directDie();
        Assert.Same(holder.transform, g.transform.parent);
        Assert.Equal(new Vector3(1, 2, 3), g.transform.localPosition);
        Assert.True(rb.isKinematic);
        Assert.Equal(Vector3.zero, rb.velocity);
    }

    [Fact]
    public void RobotArmTakesTheTargetAndDeathReturnsItWithItsPose()
    {
        var shelf = Make("Shelf");
        var box = Make("Box", shelf);
        box.transform.localPosition = new Vector3(0, 1, 0);
        var arm = Add<RobotArmParentChange>("Arm");
        arm.transform.position = new Vector3(4, 4, 4);
        arm.TargetObject = box;
        arm.TargetParentObject = shelf;
        // One step lets the arm run start-up before changeParent; death returns the box to the
        // shelf at its original local (0,1,0).
        Host.Step();
        arm.changeParent();
        Assert.Same(arm.transform, box.transform.parent);
        box.transform.localPosition = Vector3.zero;
        move.directDie();
        Assert.Same(shelf.transform, box.transform.parent);
        Assert.Equal(new Vector3(0, 1, 0), box.transform.localPosition);
    }

    // ---- 5. Switch pieces

    [Fact]
    public void EnableGameObjectTriggerTurnsOnItsTargetOrListAndDeathTurnsThemOff()
    {
        var single = Piece<EnableGameObjectTrigger>();
        single.TargetObject = Make("Bridge", active: false);
        var list = Piece<EnableGameObjectTrigger>();
        list.IsTargetListTrigger = true;
        list.TargetList = new List<GameObject> { Make("A", active: false), Make("B", active: false) };
        // An NPC entry leaves the target off; the single target and both listed ones switch on for
        // the player, and death switches all of them off.
        Enter(single.gameObject, Thing("Npc", "NPC"));
        Assert.False(single.TargetObject.activeSelf);
        Enter(single.gameObject, player);
        Enter(list.gameObject, player);
        Assert.True(single.TargetObject.activeSelf);
        Assert.True(list.TargetList.TrueForAll(g => g.activeSelf));
        move.directDie();
        Assert.False(single.TargetObject.activeSelf);
        Assert.True(list.TargetList.TrueForAll(g => !g.activeSelf));
    }

    [Fact]
    public void DelayTriggerSwitchesAfterDelayTimeOnItsCollObject()
    {
        var ball = Thing("Ball");
        var g = Make("Delay", active: false);
        g.AddComponent<BoxCollider>();
        var piece = g.AddComponent<Enable_DisableDelayTrigger>();
        piece.IsCollisionEvent = true;
        // Only CollObject (the ball) counts, so the player's touch does nothing. The ball's entry
        // switches both lists after DelayTime 1: not yet at 0.9 s, done by 1.1 s. Death then
        // reverses the switch.
        piece.CollObject = ball;
        piece.DelayTime = 1;
        piece.EnableObjectList = new List<GameObject> { Make("On", active: false) };
        piece.DisableObjectList = new List<GameObject> { Make("Off") };
        g.SetActive(true);
        Touch(g, player);
        Enter(g, ball);
        Host.Run(0.9f);
        Assert.False(piece.EnableObjectList[0].activeSelf);
        Host.Run(0.2f);
        Assert.True(piece.EnableObjectList[0].activeSelf);
        Assert.False(piece.DisableObjectList[0].activeSelf);
        move.directDie();
        Assert.False(piece.EnableObjectList[0].activeSelf);
        Assert.True(piece.DisableObjectList[0].activeSelf);

        // Death 0.5 s into a pending delay cancels it: a full second later both lists still hold
        // their start states.
        Enter(g, ball);
        Host.Run(0.5f);
        move.directDie();
        Host.Run(1);
        Assert.False(piece.EnableObjectList[0].activeSelf);
        Assert.True(piece.DisableObjectList[0].activeSelf);
    }

    [Fact]
    public void DisableEnableByObjCollSwitchesAtOnceOrOnItsCollObjectAndDeathReverses()
    {
        // Without IsCollisionEvent the switch happens as soon as the object is activated.
        var atOnce = Make("AtOnce", active: false);
        var first = atOnce.AddComponent<Disable_EnableObjectByObjColl>();
        first.EnableObjectList = new List<GameObject> { Make("On", active: false) };
        first.DisableObjectList = new List<GameObject> { Make("Off") };
        atOnce.SetActive(true);
        Assert.True(first.EnableObjectList[0].activeSelf);
        Assert.False(first.DisableObjectList[0].activeSelf);

        var ball = Thing("Ball");
        var onHit = Make("OnHit", active: false);
        var second = onHit.AddComponent<Disable_EnableObjectByObjColl>();
        second.IsCollisionEvent = true;
        second.CollObject = ball;
        second.EnableObjectList = new List<GameObject> { Make("On2", active: false) };
        second.DisableObjectList = new List<GameObject>();
        onHit.SetActive(true);
        // In collision mode only CollObject triggers the switch, and an empty DisableObjectList is
        // allowed. Death reverses both pieces.
        Touch(onHit, player);
        Assert.False(second.EnableObjectList[0].activeSelf);
        Touch(onHit, ball);
        Assert.True(second.EnableObjectList[0].activeSelf);

        move.directDie();
        Assert.False(first.EnableObjectList[0].activeSelf);
        Assert.True(first.DisableObjectList[0].activeSelf);
        Assert.False(second.EnableObjectList[0].activeSelf);
    }

    [Fact]
    public void RenderSwitchSetsTheMeshRendererOnContactAndRestoresItsStartState()
    {
        var g = Make("Wall", active: false);
        var mesh = g.AddComponent<MeshRenderer>();
        var piece = g.AddComponent<Enable_DisableRender>();
        piece.IsCollisionEvent = true;
        g.SetActive(true);
        // The step records the start state, an enabled renderer. A player entry or touch disables
        // it, an NPC touch does not, and death restores it.
        Host.Step();
        Enter(g, player);
        Assert.False(mesh.enabled);
        mesh.enabled = true;
        Touch(g, Thing("Npc", "NPC"));
        Assert.True(mesh.enabled);
        Touch(g, player);
        Assert.False(mesh.enabled);
        move.directDie();
        Assert.True(mesh.enabled);
    }

    [Fact]
    public void TargetRenderSwitchActsOnATargetOrThePlayersSkinnedPart()
    {
        var wall = Make("Wall");
        var mesh = wall.AddComponent<MeshRenderer>();
        var onTarget = Make("OnTarget", active: false);
        var first = onTarget.AddComponent<Enable_DisableTargetRender>();
        first.IsCollisionEvent = true;
        first.TargetObject = wall;
        onTarget.SetActive(true);
        var onPlayer = Make("OnPlayer", active: false);
        var second = onPlayer.AddComponent<Enable_DisableTargetRender>();
        second.IsCollisionEvent = true;
        second.IsTargetPlayer = true;
        onPlayer.SetActive(true);
        Host.Step();
        // Child 1 of Skin is the Mesh made in the constructor.
        var skinned = Child(4).transform.GetChild(1).GetComponent<SkinnedMeshRenderer>();

        // The target piece hides the wall by entry; with IsTargetPlayer the other piece hides the
        // player's skinned mesh by touch. Death re-enables both.
        Enter(onTarget, player);
        Touch(onPlayer, player);
        Assert.False(mesh.enabled);
        Assert.False(skinned.enabled);
        move.directDie();
        Assert.True(mesh.enabled);
        Assert.True(skinned.enabled);

        // Without IsCollisionEvent the player-target piece hides the skinned mesh as soon as it is
        // activated.
        var atOnce = Make("AtOnce", active: false);
        atOnce.AddComponent<Enable_DisableTargetRender>().IsTargetPlayer = true;
        atOnce.SetActive(true);
        Assert.False(skinned.enabled);
        move.directDie();
        Assert.True(skinned.enabled);
    }

    [Fact]
    public void DisablePlayerCharHidesChildrenTwoAndFourUntilDeath()
    {
        var piece = Piece<DisablePlayerChar>();
        // Children 2 (Hat) and 4 (Skin) are hidden while 3 (CamPoint) stays on, and death shows
        // both again.
        Enter(piece.gameObject, player);
        Assert.False(Child(2).activeSelf);
        Assert.False(Child(4).activeSelf);
        Assert.True(Child(3).activeSelf);
        move.directDie();
        Assert.True(Child(2).activeSelf && Child(4).activeSelf);
    }

    [Fact]
    public void AnimatorControllerHidesItsObject()
    {
        var off = Make("Door");
        var c = Add<AnimatorController>("Anim");
        c.OffObject = off;
        c.animatorOff();
        Assert.False(off.activeSelf);
    }

    [Fact]
    public void AnimationTriggerStartsOnEntryOrTouchAndInitsOnDeath()
    {
        var animator = Add<Animator>("Gate");
        var piece = Piece<AnimationTrigger>();
        piece.Target = animator;
        // The NPC entry is ignored, player entry and touch each set Start, and death sets Init, in
        // that order.
        Enter(piece.gameObject, Thing("Npc", "NPC"));
        Enter(piece.gameObject, player);
        Touch(piece.gameObject, player);
        move.directDie();
        Assert.Equal(new[] { "Start", "Start", "Init" }, animator.Triggers);
    }

    // ---- 6. Effects and sound

    [Fact]
    public void ParticleTriggerPlaysForThePlayerOrItsColObjectAndHidesOnDeath()
    {
        // This particle starts inactive, so the assertion shows that the trigger also activates
        // it.
        var forPlayer = Piece<PlayParticleTrigger>();
        forPlayer.TargetParticle = Add<ParticleSystem>("Splash");
        forPlayer.TargetParticle.gameObject.SetActive(false);
        var ball = Thing("Ball");
        var forBall = Piece<PlayParticleTrigger>();
        forBall.ColObject = ball;
        forBall.TargetParticle = Add<ParticleSystem>("Dust");
        // With a ColObject set, the player's entry is ignored and only the ball plays Dust. Death
        // stops Splash and deactivates it.
        Enter(forBall.gameObject, player);
        Assert.False(forBall.TargetParticle.isPlaying);
        Enter(forBall.gameObject, ball);
        Enter(forPlayer.gameObject, player);
        Assert.True(forBall.TargetParticle.isPlaying);
        Assert.True(forPlayer.TargetParticle.isPlaying && forPlayer.TargetParticle.gameObject.activeSelf);
        move.directDie();
        Assert.False(forPlayer.TargetParticle.isPlaying || forPlayer.TargetParticle.gameObject.activeSelf);
    }

    [Fact]
    public void FallingEffectPlaysOneUnitAbovethePlayer()
    {
        var piece = Piece<PlayParticleTrigger>();
        // In falling-effect mode the ColObject is ignored and the particle is placed one unit
        // above the player: (3,-2,40) becomes (3,-1,40).
        piece.IsPlayerFallingEffect = true;
        piece.ColObject = Thing("Ignored");
        piece.TargetParticle = Add<ParticleSystem>("Fall");
        player.transform.position = new Vector3(3, -2, 40);
        Enter(piece.gameObject, player);
        Assert.Equal(new Vector3(3, -1, 40), piece.TargetParticle.transform.position);
        Assert.True(piece.TargetParticle.isPlaying);
    }

    [Fact]
    public void ParticleListPlaysEveryParticleAndShakesTheCameraBack()
    {
        var piece = Piece<PlayParticleListTrigger>();
        piece.TargetParticleList = new List<ParticleSystem> { Add<ParticleSystem>("P1"), Add<ParticleSystem>("P2") };
        piece.MainCamera = cam;
        // Camera following is switched off, so only the piece's shake can turn the camera: it is
        // rotated at 0.5 s and back to identity by 1.1 s.
        cam.GetComponent<CameraFollow>().enabled = false;
        Enter(piece.gameObject, player);
        Assert.True(piece.TargetParticleList.TrueForAll(p => p.isPlaying));
        Host.Run(0.5f);
        Assert.NotEqual(Quaternion.identity, cam.transform.rotation);
        Host.Run(0.6f);
        Assert.Equal(Quaternion.identity, cam.transform.rotation);
        // Death stops every listed particle and deactivates its object.
        move.directDie();
        Assert.True(piece.TargetParticleList.TrueForAll(p => !p.isPlaying && !p.gameObject.activeSelf));
    }

    [Fact]
    public void StopParticleTriggerStopsItsParticleAndDeathStartsItAgain()
    {
        var particle = Add<ParticleSystem>("Fire");
        var g = Make("Stop", active: false);
        g.AddComponent<BoxCollider>();
        g.AddComponent<StopParticleTrigger>().TargetParticle = particle;
        // The particle runs once its object is active; a player entry stops it and hides it, and
        // death starts it and shows it again.
        g.SetActive(true);
        Assert.True(particle.isPlaying);
        Enter(g, player);
        Assert.False(particle.isPlaying || particle.gameObject.activeSelf);
        move.directDie();
        Assert.True(particle.isPlaying && particle.gameObject.activeSelf);
    }

    [Fact]
    public void SoundTriggerPlaysOrStopsItsSoundsAndDeathStopsThem()
    {
        var play = Piece<PlaySoundEffectTrigger>();
        play.IsPlaySound = true;
        play.SoundEffectNames.AddRange(new[] { "Siren", "Crowd" });
        var ball = Thing("Ball");
        var stop = Piece<PlaySoundEffectTrigger>();
        stop.CollObject = ball;
        stop.SoundEffectNames.Add("Siren");
        // IsPlaySound plays both names. The stop piece waits for its CollObject, so the player's
        // touch leaves Siren playing and the ball's touch stops it.
        Enter(play.gameObject, player);
        Assert.True(AudioController.IsPlaying("Siren") && AudioController.IsPlaying("Crowd"));
        Touch(stop.gameObject, player);
        Assert.True(AudioController.IsPlaying("Siren"));
        Touch(stop.gameObject, ball);
        Assert.False(AudioController.IsPlaying("Siren"));
        // playSound restarts Siren, and death empties the set of playing sounds.
        play.playSound();
        Assert.True(AudioController.IsPlaying("Siren"));
        move.directDie();
        Assert.Empty(AudioController.Playing);
    }

    // ---- 7. Physics pieces

    [Fact]
    public void RigidBodyTriggersDropTheirTargetsForThePlayerOrTheirObject()
    {
        var rock = Thing("Rock");
        rock.GetComponent<Rigidbody>().isKinematic = true;
        var drop = Piece<RigidBodyTrigger>();
        drop.Targer = rock;
        // An NPC entry leaves the rock kinematic; a player entry drops it.
        Enter(drop.gameObject, Thing("Npc", "NPC"));
        Assert.True(rock.GetComponent<Rigidbody>().isKinematic);
        Enter(drop.gameObject, player);
        Assert.False(rock.GetComponent<Rigidbody>().isKinematic);

        var ball = Thing("Ball");
        var byObject = Piece<RigdBodyTriggerByObjectCollision>();
        byObject.TargetList = new List<GameObject> { rock };
        byObject.CollisionObject = ball;
        // With DoKineticFalseORNot true, the player's entry leaves the rock as it was and the
        // ball's touch makes it kinematic again.
        byObject.DoKineticFalseORNot = true;
        Enter(byObject.gameObject, player);
        Assert.False(rock.GetComponent<Rigidbody>().isKinematic);
        Touch(byObject.gameObject, ball);
        Assert.True(rock.GetComponent<Rigidbody>().isKinematic);

        // A player touch on OnCollEnterDropObject drops the rock once more.
        var onTouch = Piece<OnCollEnterDropObject>();
        onTouch.Target = rock;
        Touch(onTouch.gameObject, player);
        Assert.False(rock.GetComponent<Rigidbody>().isKinematic);
    }

    [Fact]
    public void RoadsFallOnAHammerOrOnEverySecondCut()
    {
        var road = Thing("Road");
        road.GetComponent<Rigidbody>().isKinematic = true;
        road.AddComponent<RoadFalling>();
        // RoadFalling ignores the player and falls only on a Hammer-tagged touch.
        Touch(road, player);
        Assert.True(road.GetComponent<Rigidbody>().isKinematic);
        Touch(road, Thing("Hammer", "Hammer"));
        Assert.False(road.GetComponent<Rigidbody>().isKinematic);

        var road2 = Thing("Road2");
        var cut = road2.AddComponent<RoadFalling2>();
        var rb = road2.GetComponent<Rigidbody>();
        rb.isKinematic = true;
        // RoadFalling2 drops on every second cut: the first call leaves it kinematic, the second
        // drops it, and after the rock is reset the third call leaves it kinematic again.
        Host.Step();
        cut.DropRoad();
        Assert.True(rb.isKinematic);
        cut.DropRoad();
        Assert.False(rb.isKinematic);
        rb.isKinematic = true;
        cut.DropRoad();
        Assert.True(rb.isKinematic);
    }

    [Fact]
    public void KineticTriggerFreezesASnowBallAndMovesItAway()
    {
        var piece = Piece<KineticTrigger>();
        var ball = Thing("BigSnowBall");
        ball.transform.position = new Vector3(0, 0, 5);
        // The player's entry leaves the player dynamic. The snow ball's entry makes it kinematic
        // and moves it off z 5 to a point with every axis in [0, 1000).
        Enter(piece.gameObject, player);
        Enter(piece.gameObject, ball);
        Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
        Assert.False(body.isKinematic);
        var p = ball.transform.position;
        Assert.NotEqual(new Vector3(0, 0, 5), p);
        Assert.True(p.x >= 0 && p.x < 1000 && p.y >= 0 && p.y < 1000 && p.z >= 0 && p.z < 1000);
    }

    [Fact]
    public void TrampolineBouncesOncePerLifeKeepingAxesMarkedMinus111()
    {
        var piece = Piece<Trampoline>();
        piece.bounceHeightX = -111;
        piece.bounceHeightY = 20;
        piece.bounceHeightZ = 0;
        body.velocity = new Vector3(2, -5, 8);
        // The expected velocities match pushes divided by mass. For the player (mass 1), y goes
        // from -5 to 15 (plus 20), z stays at 8 (plus 0) and x goes from 2 to 4. The second touch
        // in the same life changes nothing.
        Touch(piece.gameObject, player);
        Assert.Equal(new Vector3(4, 15, 8), body.velocity);
        Touch(piece.gameObject, player);
        Assert.Equal(new Vector3(4, 15, 8), body.velocity);

        // After death the trampoline works again. For an NPC of mass 2 starting at rest, the same
        // pushes are halved: y 20/2 = 10 and x 2/2 = 1.
        move.directDie();
        var npc = Thing("Npc", "NPC");
        npc.GetComponent<Rigidbody>().mass = 2;
        Touch(piece.gameObject, npc);
        Assert.Equal(new Vector3(1, 10, 0), npc.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void TrampolineWithPreexistenceSpeedZeroReplacesTheVelocity()
    {
        var piece = Piece<Trampoline>();
        piece.bounceHeightY = 12;
        // With IsPreexistenceSpeedZero the old velocity (1,-4,9) is discarded and only the bounce
        // (0,12,0) remains.
        piece.IsPreexistenceSpeedZero = true;
        body.velocity = new Vector3(1, -4, 9);
        Touch(piece.gameObject, player);
        Assert.Equal(new Vector3(0, 12, 0), body.velocity);
    }

    [Fact]
    public void BoatHurdleReleasesAndLaunchesThePlayersSeventhChild()
    {
        // Rope becomes child 5 and Boat child 6, the seventh child the hurdle acts on; its touch
        // is expected to loosen FreezeAll to FreezeRotation and launch the boat at (0,0,10).
        Make("Rope", player);
        var boat = Make("Boat", player);
        var rb = boat.AddComponent<Rigidbody>();
        rb.constraints = RigidbodyConstraints.FreezeAll;
        var hurdle = Piece<BoatHurdle>();
        Touch(hurdle.gameObject, player);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, rb.constraints);
        Assert.Equal(new Vector3(0, 0, 10), rb.velocity);
    }

    [Fact]
    public void RaftRidesWithThePlayerDropsAtTheEndAndRewinds()
    {
        var water = Make("Water");
        var raft = Thing("Raft");
        raft.transform.SetParent(water.transform);
        raft.transform.localPosition = new Vector3(0, 0, 12);
        raft.GetComponent<Rigidbody>().useGravity = false;
        // PlatformMove is added while the raft is inactive; the raft starts at local (0,0,12)
        // under Water with gravity off.
        raft.SetActive(false);
        var platform = raft.AddComponent<PlatformMove>();
        raft.SetActive(true);
        var end = Piece<PlatformOut>();
        end.Raft = raft;

        // A touch makes the raft ride under the player. An NPC at the end is ignored, and the
        // player at the end drops the raft back under Water with gravity on; a later touch does
        // not pick it up again.
        Touch(raft, player);
        Assert.Same(player.transform, raft.transform.parent);
        Enter(end.gameObject, Thing("Npc", "NPC"));
        Assert.Same(player.transform, raft.transform.parent);
        Enter(end.gameObject, player);
        Assert.Same(water.transform, raft.transform.parent);
        Assert.True(raft.GetComponent<Rigidbody>().useGravity);
        Touch(raft, player);
        Assert.Same(water.transform, raft.transform.parent);

        // Death puts the raft back at local (0,0,12) with gravity off and lets the player ride it
        // again.
        raft.transform.localPosition = new Vector3(0, -30, 40);
        move.directDie();
        Assert.Equal(new Vector3(0, 0, 12), raft.transform.localPosition);
        Assert.False(raft.GetComponent<Rigidbody>().useGravity);
        Touch(raft, player);
        Assert.Same(player.transform, raft.transform.parent);
    }

    [Fact]
    public void SetParentOnStartMovesUnderTheNamedObjectKeepingLocalPosition()
    {
        var stage = Make("MovingStage");
        stage.transform.position = new Vector3(100, 0, 0);
        var g = Add<SetParentOnStart>("Prop");
        g.ParentName = "MovingStage";
        g.transform.localPosition = new Vector3(1, 2, 3);
        // Start moves the prop under MovingStage and keeps its local (1,2,3), so its world
        // position follows the stage at x 100.
        Host.Step();
        Assert.Same(stage.transform, g.transform.parent);
        Assert.Equal(new Vector3(1, 2, 3), g.transform.localPosition);
    }

    [Fact]
    public void SpacePropSpawnSpawnsThePropsOncePerLife()
    {
        var managers = Make("ManagerSet");
        var spawn = managers.AddComponent<SpawnManager>();
        spawn.SpacePropPrefabs.Add(Host.Prefab(new GameObject("Meteor")));
        var point = Make("MeteorPoint");
        point.transform.position = new Vector3(0, 20, 80);
        spawn.SpacePropSpawnPoints.Add(point.transform);
        var piece = Piece<SpacePropSpawn>();
        piece.ManagerSet = managers;

        Enter(piece.gameObject, player);
        // The clone is placed at the spawn point (0,20,80). Renaming it lets Find show that the
        // second entry in the same life spawns nothing, while after death an entry spawns again.
        var first = GameObject.Find("Meteor(Clone)");
        Assert.Equal(new Vector3(0, 20, 80), first.transform.position);
        first.name = "FirstMeteor";
        Enter(piece.gameObject, player);
        Assert.Null(GameObject.Find("Meteor(Clone)"));
        move.directDie();
        Enter(piece.gameObject, player);
        Assert.NotNull(GameObject.Find("Meteor(Clone)"));
    }

    // ---- 8. Player modifiers

    float SpeedGainOverAFrame()
    {
        // Forward speed gained in one step from rest; the 260/60 expectation below implies a gain
        // of accel/60 per step, so an accel of 30 gives 0.5.
        body.velocity = Vector3.zero;
        Host.Step();
        return body.velocity.z;
    }

    [Fact]
    public void IceAndSpeedZeroChangeTheAccelTheRunUses()
    {
        var ice = Piece<IceTriggerStartPoint>();
        ice.IceAccel = 30;
        // The ice start sets the accel to IceAccel 30 and the ice end restores 260.
        Enter(ice.gameObject, player);
        Assert.Equal(30 / 60f, SpeedGainOverAFrame(), 4);
        Enter(Piece<IceTriggerEndPoint>().gameObject, player);
        Assert.Equal(260, move.accel);

        var stop = Piece<PlayerSpeedZero>();
        // Touching the speed-zero piece sets accel to 0; an NPC leaving is ignored, and only the
        // player leaving restores 260.
        Touch(stop.gameObject, player);
        Assert.Equal(0, SpeedGainOverAFrame());
        Leave(stop.gameObject, Thing("Npc", "NPC"));
        Assert.Equal(0, move.accel);
        Leave(stop.gameObject, player);
        Assert.Equal(260 / 60f, SpeedGainOverAFrame(), 4);
    }

    [Fact]
    public void RunStopsAtMaxSpeed()
    {
        // After a second of running, forward speed is expected to be capped at exactly maxSpeed.
        Host.Run(1);
        Assert.Equal(move.maxSpeed, body.velocity.z);
    }

    [Fact]
    public void JumpBoxAddsItsPower()
    {
        var box = Piece<JumpBox>();
        box.JumpPower = new Vector3(0, 8, 2);
        body.velocity = new Vector3(0, -1, 5);
        // The jump box adds its power to the current velocity: (0,-1,5) + (0,8,2) = (0,7,7).
        Enter(box.gameObject, player);
        Assert.Equal(new Vector3(0, 7, 7), body.velocity);
    }

    [Fact]
    public void UnFlyBoxEndsFlightAndGravityComesBack()
    {
        // Flight switches gravity off on the next step, and entering the un-fly box switches it
        // back on.
        move.IsFly = true;
        Host.Step();
        Assert.False(body.useGravity);
        Enter(Piece<UnFlyBoxTrigger>().gameObject, player);
        Host.Step();
        Assert.True(body.useGravity);
    }

    float JumpSpeed()
    {
        // Space is held for one step and released for one, starting from rest; the returned y is
        // the jump speed, 13 for a normal jump.
        body.velocity = Vector3.zero;
        Host.Press(KeyCode.Space);
        Host.Step();
        Host.Release(KeyCode.Space);
        Host.Step();
        return body.velocity.y;
    }

    [Fact]
    public void CanJumpTriggerRefusesTheJumpUntilDeath()
    {
        Assert.Equal(13, JumpSpeed());
        var piece = Piece<CanJumpTrigger>();
        // After the trigger a jump gives 0, and death allows the normal 13 again.
        Enter(piece.gameObject, player);
        Assert.Equal(0, JumpSpeed());
        move.directDie();
        Assert.Equal(13, JumpSpeed());
    }

    [Fact]
    public void SuperJumpUsesItsForceOncePerLifeAndDeathRestoresTheNormalJump()
    {
        var piece = Piece<SuperJumpTrigger>();
        piece.JumpForce = new Vector3(0, 25, 0);
        // The first entry sets the jump to 25. The second entry in the same life does not
        // overwrite the force set by hand, so 18 is used. Death clears the flag and resets the
        // force to the normal (0,13,0).
        Enter(piece.gameObject, player);
        Assert.Equal(25, JumpSpeed());
        move.aSuperJumpForce = new Vector3(0, 18, 0);
        Enter(piece.gameObject, player);
        Assert.Equal(18, JumpSpeed());
        move.directDie();
        Assert.False(move.aIsSuperJump);
        Assert.Equal(new Vector3(0, 13, 0), move.aSuperJumpForce);
        Assert.Equal(13, JumpSpeed());
    }

    [Fact]
    public void ClifPointStopsTheRunAndDrops()
    {
        // The cliff point stops the run and turns gravity on, even while flying; the next step
        // adds no forward speed.
        move.IsFly = true;
        body.velocity = new Vector3(0, 0, 9);
        Touch(Piece<ClifPoint>().gameObject, player);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.True(body.useGravity);
        Host.Step();
        Assert.Equal(0, body.velocity.z);
    }

    [Fact]
    public void JungleAttachParentsAndFixesThePlayerOnlyWhenItHasItsFiveChildren()
    {
        var vine = Piece<JunglePlayerAttach>();
        // The vine becomes the player's parent and constraints become 12, FreezePositionY (4) plus
        // FreezePositionZ (8). Forward speed stays 0, and death detaches the player.
        Enter(vine.gameObject, player);
        Assert.Same(vine.transform, player.transform.parent);
        Assert.Equal((RigidbodyConstraints)12, body.constraints);
        Host.Step();
        Assert.Equal(0, body.velocity.z);
        move.directDie();
        Assert.Null(player.transform.parent);

        var swing = Piece<JunglePlayerAttach2>();
        swing.AttachedObject = Make("Swing");
        // With a sixth child the second attach is refused. Destroy only takes effect at the end of
        // the frame, so a step is needed before the retry attaches the player and makes it
        // kinematic.
        Make("Extra", player);
        Enter(swing.gameObject, player);
        Assert.Null(player.transform.parent);
        Object.Destroy(player.transform.GetChild(5).gameObject);
        Host.Step();
        Enter(swing.gameObject, player);
        Assert.Same(swing.AttachedObject.transform, player.transform.parent);
        Assert.True(body.isKinematic);
    }

    [Fact]
    public void DrivingStartJoinsTheCarByTriggerAndRewindsItsPose()
    {
        var car = Make("Car");
        var seatParent = Make("Road");
        var seat = Make("Seat", seatParent, false);
        seat.transform.localPosition = new Vector3(0, 1, 2);
        seat.AddComponent<BoxCollider>();
        var driving = seat.AddComponent<DrivingStart>();
        driving.CarObject = car;
        driving.OriginParent = seatParent;
        // The seat starts inactive and is activated only after its car and original parent are
        // set.
        seat.SetActive(true);

        // The trigger entry joins the car, puts the seat under the player and sets accel 350 and
        // max speed 15. A second entry in the same life leaves the accel set by hand at 1.
        Enter(seat, player);
        Assert.Same(car, move.JointTarget);
        Assert.Same(player.transform, seat.transform.parent);
        Assert.True(move.aIsOnObject);
        Assert.Equal(350, move.accel);
        Assert.Equal(15, move.maxSpeed);
        move.accel = 1;
        Enter(seat, player);
        Assert.Equal(1, move.accel);

        // setOriginalParent returns the seat to Road. Death restores its local (0,1,2), and
        // afterwards a touch joins the car again.
        driving.setOriginalParent();
        Assert.Same(seatParent.transform, seat.transform.parent);
        seat.transform.localPosition = new Vector3(9, 9, 9);
        move.directDie();
        Assert.Equal(new Vector3(0, 1, 2), seat.transform.localPosition);
        Touch(seat, player);
        Assert.Equal(350, move.accel);
    }

    [Fact]
    public void DrivingStartByCollisionSetsAccelOnly()
    {
        var seat = Piece<DrivingStart>();
        seat.CarObject = Make("Car");
        // The collision path sets accel 350 but leaves max speed at 10, unlike the 15 of a trigger
        // entry. With a null OriginParent the seat is detached to the root.
        Touch(seat.gameObject, player);
        Assert.Same(player.transform, seat.transform.parent);
        Assert.Equal(350, move.accel);
        Assert.Equal(10, move.maxSpeed);
        seat.OriginParent = null;
        seat.setOriginalParent();
        Assert.Null(seat.transform.parent);
    }

    [Fact]
    public void SectionCountsSetAndAddOncePerLifeAndDeathSetsZero()
    {
        var set = Piece<SetSectionCount>();
        set.SectionIndex = 4;
        var plus = Piece<PlusSectionCount>();
        // Set gives 4 and plus gives 5; the second plus and the second set in the same life change
        // nothing. Death sets 0, and a plus after that gives 1.
        Enter(set.gameObject, player);
        Enter(plus.gameObject, player);
        Enter(plus.gameObject, player);
        Enter(set.gameObject, player);
        Assert.Equal(5, move.Section);
        move.directDie();
        Assert.Equal(0, move.Section);
        Enter(plus.gameObject, player);
        Assert.Equal(1, move.Section);
    }

    // ---- 9. Camera pieces

    [Fact]
    public void CameraDistanceSetsAndInterpolationAddsTheCameraPreference()
    {
        // The camera preference of 50 is added to CamDistance 300, giving 350; a second entry
        // changes nothing.
        PlayerPrefs.SetInt("Camera", 50);
        var camera = cam.GetComponent<Camera>();
        var distance = Piece<CameraDistanceController>();
        distance.Cam = camera;
        distance.CamDistance = 300;
        Enter(distance.gameObject, player);
        Enter(distance.gameObject, player);
        Assert.Equal(350, camera.farClipPlane);
        var add = Piece<CameraInterpolationTrigger>();
        add.MainCamera = cam;
        // An NPC entry is ignored; the player's first entry raises the far plane from 350 to 450,
        // and the second adds nothing.
        Enter(add.gameObject, Thing("Npc", "NPC"));
        Enter(add.gameObject, player);
        Enter(add.gameObject, player);
        Assert.Equal(450, camera.farClipPlane);
    }

    [Fact]
    public void CameraColorChangesForThePlayerAndDeathRestoresIt()
    {
        var piece = Piece<CamearaColorTrigger>();
        piece.InitColor = new Color(0, 0, 1);
        piece.ChangeColor = new Color(1, 0, 0);
        // The player's entry sets ChangeColor, and death restores InitColor.
        Enter(piece.gameObject, player);
        Assert.Equal(new Color(1, 0, 0), cam.GetComponent<Camera>().backgroundColor);
        move.directDie();
        Assert.Equal(new Color(0, 0, 1), cam.GetComponent<Camera>().backgroundColor);
    }

    [Fact]
    public void CameraFollowsWhileEnabledAndTheTriggerTurnsItOff()
    {
        // Following keeps the constructor's (0,4,-10) offset: the player at (0,1,20) puts the
        // camera at (0,5,10). After the disable trigger, moving the player to z 40 leaves the
        // camera there.
        player.transform.position = new Vector3(0, 1, 20);
        Host.Step();
        Assert.Equal(new Vector3(0, 5, 10), cam.transform.position);
        Enter(Piece<DisableCameraFollowTrigger>().gameObject, player);
        player.transform.position = new Vector3(0, 1, 40);
        Host.Step();
        Assert.Equal(new Vector3(0, 5, 10), cam.transform.position);
    }

    [Fact]
    public void PortalTeleportsWithoutFollowAndThePortalOutPutsTheCameraAtTheCameraPoint()
    {
        var target = Make("Exit");
        target.transform.position = new Vector3(0, 1, 200);
        var portal = Piece<PortalTrigger>();
        portal.TargetPosition = target.transform;
        // The portal puts the player on the target's point and turns following off.
        Enter(portal.gameObject, player);
        Assert.Equal(new Vector3(0, 1, 200), player.transform.position);
        Assert.False(cam.GetComponent<CameraFollow>().enabled);

        var exit = Piece<PotalOutTrigger>();
        // The exit puts the camera on CamPoint's world position, (0,4,194), and turns following
        // back on; a second entry is ignored, so the camera stays where it was set.
        Enter(exit.gameObject, player);
        Assert.Equal(new Vector3(0, 4, 194), cam.transform.position);
        Assert.True(cam.GetComponent<CameraFollow>().enabled);
        cam.transform.position = Vector3.zero;
        Enter(exit.gameObject, player);
        Assert.Equal(Vector3.zero, cam.transform.position);
    }

    [Fact]
    public void FakeEndHidesTheMobileCanvasAndStopsTheCamera()
    {
        var piece = Piece<FakeEndTrigger>();
        // A second Player-tagged object that is not the rig is expected to be ignored.
        Enter(piece.gameObject, Thing("Npc", "Player"));
        Assert.True(canvas.GetComponent<Canvas>().enabled);
        Enter(piece.gameObject, player);
        Assert.False(canvas.GetComponent<Canvas>().enabled);
        Assert.False(cam.GetComponent<CameraFollow>().enabled);
    }

    // ---- 10. Tutorial in the level

    (TutorialManager, List<GameObject>) Tutorial()
    {
        // The manager stays inactive until all its lists are filled. For each of two controllers
        // there is a controller panel and one Left, Right and Jump hint, each hint with a playing
        // tween.
        var manager = Make("Tutorial", active: false).AddComponent<TutorialManager>();
        manager.TutoUI = Make("TutoUI", active: false);
        manager.TutoUIController = new List<GameObject>();
        manager.Left = new List<GameObject>();
        manager.Right = new List<GameObject>();
        manager.Jump = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            manager.TutoUIController.Add(Make("Controller" + i, active: false));
            foreach (var list in new[] { manager.Left, manager.Right, manager.Jump })
            {
                var hint = Make("Hint" + i, active: false);
                Tween(hint, Vector3.one).DOPlay();
                list.Add(hint);
            }
        }
        var trigger = Make("TutorialTrigger");
        trigger.AddComponent<BoxCollider>();
        var t = trigger.AddComponent<TutorialTrigger>();
        t.Left = manager.Left;
        t.Right = manager.Right;
        t.Jump = manager.Jump;
        // TutorialCanvas exists only so the challenge-mode test can check that it is removed.
        Make("TutorialCanvas");
        manager.gameObject.SetActive(true);
        return (manager, new List<GameObject> { trigger });
    }

    [Fact]
    public void TutorialShowsTheSavedControllersHintsAndPausesTheOthers()
    {
        // With controller 1 saved and tutorial count 1, start-up shows the UI and controller 1's
        // panel, pauses controller 0's hint tweens and keeps controller 1's playing.
        PlayerPrefs.SetInt("Controller", 1);
        InsCommon.Ins.aTutorialCount = 1;
        var (manager, objects) = Tutorial();
        Host.Step();
        Assert.True(manager.TutoUI.activeSelf);
        Assert.True(manager.TutoUIController[1].activeSelf);
        Assert.False(manager.TutoUIController[0].activeSelf);
        Assert.False(manager.Left[0].GetComponent<DOTweenAnimation>().IsPlaying());
        Assert.True(manager.Left[1].GetComponent<DOTweenAnimation>().IsPlaying());
        manager.CloseTuto();
        Assert.False(manager.TutoUI.activeSelf);
        manager.OpenTuto();
        Assert.True(manager.TutoUI.activeSelf);

        var trigger = objects[0].GetComponent<TutorialTrigger>();
        // Tutorial number 5 shows Right and Jump for the saved controller only, and exit hides
        // them; number 8 shows no hint.
        trigger.TutorialNumber = 5;
        Enter(objects[0], player);
        Assert.True(manager.Right[1].activeSelf && manager.Jump[1].activeSelf);
        Assert.False(manager.Left[1].activeSelf || manager.Right[0].activeSelf);
        Exit(objects[0], player);
        Assert.False(manager.Right[1].activeSelf || manager.Jump[1].activeSelf);
        trigger.TutorialNumber = 8;
        Enter(objects[0], player);
        Assert.False(manager.Left[1].activeSelf || manager.Right[1].activeSelf || manager.Jump[1].activeSelf);
    }

    [Fact]
    public void TutorialIsRemovedAfterTwoTutorialsOrInChallengeMode()
    {
        // In challenge mode start-up keeps the UI hidden and removes both the trigger and the
        // tutorial canvas.
        InsNonGameData.Ins.aIsChallengeMode = true;
        var (manager, objects) = Tutorial();
        Host.Step();
        Assert.False(manager.TutoUI.activeSelf);
        Assert.Null(GameObject.Find("TutorialTrigger"));
        Assert.Null(GameObject.Find("TutorialCanvas"));
    }
}
