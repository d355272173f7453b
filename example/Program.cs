// The engine's part, short: builds a small level out of the game's own components the way the
// engine would load one, steps frames, sends the physics messages a running player would cause and
// prints what the game computed.
using System;
using System.IO;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Program sets up a small level with a player, camera, checkpoint, ice start, door and door
/// trigger, then runs two scenes: a run through the trigger objects, and a death at z 60.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Deleting the folder first means nothing an earlier run left in it carries over into this
        // one.
        string data = Path.Combine(Path.GetTempPath(), "runner-example");
        if (Directory.Exists(data)) Directory.Delete(data, true);
        Host.Reset(data);

        // AddComponent runs InsDonDestroy.Awake at once, which sets InsDonDestroy.Ins and loads
        // the saved record before any other piece needs it.
        var keep = new GameObject("InsDonDestroy");
        keep.AddComponent<InsDonDestroy>();
        keep.AddComponent<LanguageDictionary>();

        var player = new GameObject("Player") { tag = "Player" };
        // PlayerMove and Health fetch the Rigidbody on their own object with GetComponent, so it
        // has to sit on the player itself.
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        var move = player.AddComponent<PlayerMove>();
        var health = player.AddComponent<Health>();
        var cam = new GameObject("Main Camera");
        cam.transform.position = new Vector3(0, 5, -10);
        cam.AddComponent<Camera>();
        // CameraFollow.Start measures its offset from Target, here (0, 5, -10) with the player at
        // the origin, so Target must be set before the first frame.
        cam.AddComponent<CameraFollow>().Target = player.transform;
        move.mainCam = cam;
        health.MainCamera = cam;

        var checkPoint = new GameObject("CheckPoint");
        checkPoint.transform.position = new Vector3(0, 0, 30);
        checkPoint.AddComponent<BoxCollider>();
        // Health.OnTriggerEnter counts an object as a checkpoint only when it is in this list.
        health.CheckPointObjectSet_.Add(checkPoint);

        var ice = new GameObject("IceStart");
        ice.AddComponent<BoxCollider>();
        ice.AddComponent<IceTriggerStartPoint>().IceAccel = 60;

        var door = new GameObject("Door");
        door.transform.position = new Vector3(0, 0, 50);
        var tween = door.AddComponent<DOTweenAnimation>();
        tween.endValueV3 = new Vector3(0, 4, 50);
        tween.duration = 1;
        var doorTrigger = new GameObject("DoorTrigger");
        doorTrigger.AddComponent<BoxCollider>();
        doorTrigger.AddComponent<DoTweenToOtherObject>().TargetList.Add(door);

        Host.Run(0.5f);
        // The player reaches the checkpoint, the ice and the door trigger.
        player.transform.position = checkPoint.transform.position;
        Host.Trigger(player, "OnTriggerEnter", checkPoint);
        Host.Trigger(ice, "OnTriggerEnter", player);
        Host.Trigger(doorTrigger, "OnTriggerEnter", player);
        Host.Run(2f);
        Console.WriteLine("accel on ice: " + move.accel);
        Console.WriteLine("player speed: " + player.GetComponent<Rigidbody>().velocity.z);
        Console.WriteLine("door before death: " + door.transform.position);

        // Dying at z 60 shows die() sending the player back to the checkpoint at z 30, not to
        // where it died or to the origin.
        player.transform.position = new Vector3(0, 0, 60);
        // die() raises OnDie first, so PlayerMove.rewind and every other subscriber reset before
        // the player is moved.
        move.directDie();
        Host.Step();
        Console.WriteLine("door after death: " + door.transform.position);
        Console.WriteLine("player after respawn: " + player.transform.position);
    }
}
