using UnityEngine;

/// <summary>
/// Holds the languages the game is translated into. Each value equals the engine's SystemLanguage
/// number, so a key written as (int)Language.English reads back as (int)SystemLanguage.English.
/// </summary>
public class LocalizationManager
{
    public enum Language
    {
        Korean = SystemLanguage.Korean,
        English = SystemLanguage.English,
        Japanese = SystemLanguage.Japanese,
        Spanish = SystemLanguage.Spanish,
        Chinese = SystemLanguage.Chinese
    }
}
