// Stand-in for the audio toolkit's AudioController (global namespace, static). There is no sound
// device: it keeps what is playing, the music track, category volumes and audio items, so the
// host can read them.
using System.Collections.Generic;
using UnityEngine;

public class AudioSubItem { public AudioClip Clip; }
public class AudioItem { public AudioSubItem[] subItems = { new AudioSubItem() }; }

public static class AudioController
{
    public static readonly HashSet<string> Playing = new HashSet<string>();
    public static readonly List<string> PlayHistory = new List<string>();
    public static string Music;
    public static readonly Dictionary<string, float> CategoryVolumes = new Dictionary<string, float>();
    static readonly Dictionary<string, AudioItem> items = new Dictionary<string, AudioItem>();

    internal static void reset() { Playing.Clear(); PlayHistory.Clear(); Music = null; CategoryVolumes.Clear(); items.Clear(); }

    public static void Play(string audioID) { Playing.Add(audioID); PlayHistory.Add(audioID); }
    public static void Stop(string audioID) { Playing.Remove(audioID); }
    public static void PlayMusic(string audioID) { Music = audioID; PlayHistory.Add(audioID); }
    public static void StopMusic() { Music = null; }
    public static bool IsPlaying(string audioID) { return Playing.Contains(audioID) || Music == audioID; }
    public static void SetCategoryVolume(string category, float volume) { CategoryVolumes[category] = volume; }
    public static AudioItem GetAudioItem(string audioID)
    {
        if (!items.TryGetValue(audioID, out var item)) items[audioID] = item = new AudioItem();
        return item;
    }
}
