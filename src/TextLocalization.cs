/*
 * Awake fills a language-to-text dictionary from the inspector list, plus the Text's current text
 * as the Korean entry. Start and every LobbyManager.OnChange then read
 * InsDonDestroy.Ins.SystemLanguage_, show the matching entry or else the English one, and pick a
 * font. Korean and English get KoreanFont; other languages get NormalFont. Start skips all of this
 * for Korean, since the Text already holds the Korean entry.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets a UI Text to the string saved for the current SystemLanguage, with English as fallback.
/// </summary>
public class TextLocalization : MonoBehaviour
{
    [System.Serializable]
    public class TextKey_ValueClass
    {
        public string ValueString;
        /// <summary>
        /// KeyIndex holds a SystemLanguage value as an int; the default, English, is the fallback key.
        /// </summary>
        public int KeyIndex = (int)SystemLanguage.English;
    }

    //set inspector
    public List<TextKey_ValueClass> LocalizationClassList = new List<TextKey_ValueClass>();

    public List<TextKey_ValueClass> aLocalizationClassList
    {
        get { return LocalizationClassList; }
        set { LocalizationClassList = value; }
    }

    /// <summary>
    /// Keys are SystemLanguage values cast to int, as in KeyIndex.
    /// </summary>
    public Dictionary<int, string> LanguageDic = new Dictionary<int, string>();
    public Dictionary<int, string> aLanguageDic
    {
        get { return LanguageDic; }
        set { LanguageDic = value; }
    }


    private void Awake()
    {

        try
        {
            // Each KeyIndex must be unique and must not be Korean, because Dictionary.Add throws
            // ArgumentException on a repeated key and Korean is added after this loop.
            for (int i = 0; i < LocalizationClassList.Count; i++)
            {
                LanguageDic.Add(LocalizationClassList[i].KeyIndex, LocalizationClassList[i].ValueString);
            }
            // The Korean key is given the Text's current inspector text, after the list entries.
            LanguageDic.Add((int)SystemLanguage.Korean, gameObject.GetComponent<Text>().text);


        }
        catch (System.IndexOutOfRangeException)
        {
            Debug.LogError("KeysList.Count is not equal to ValuesList.Count. It shouldn't happen!");
        }
    }


    private void Start()
    {
        // The subscription comes before the Korean return, so Korean text still follows later
        // language changes.
        LobbyManager.OnChange += changeLanguage;
        if (InsDonDestroy.Ins.SystemLanguage_ ==SystemLanguage.Korean)
        {
            return;
        }
        // Example: with SystemLanguage_ set to French and no French entry, the English entry is
        // shown and the font is left unchanged.
        if(LanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
        {
            gameObject.GetComponent<Text>().text = LanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_];
                if (InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean && InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
                {
                    gameObject.GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
                }
                else if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
                {
                    gameObject.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
                }
                else if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.English)
                {
                    gameObject.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
                }
            
        }
        else if(LanguageDic.ContainsKey((int)SystemLanguage.English))
        {
            gameObject.GetComponent<Text>().text = LanguageDic[(int)SystemLanguage.English];
        }
        else
        {

        }


    }

	/// <summary>
	/// Removes the handler so the static event no longer calls this destroyed component.
	/// </summary>
	private void OnDestroy()
	{
		LobbyManager.OnChange -= changeLanguage;
	}
	/// <summary>
	/// Re-runs the lookup and font choice for the current language, with no early return for
	/// Korean, so switching back to Korean restores the text saved in Awake.
	/// </summary>
	public void changeLanguage()
    {
        // When neither the current language nor English has an entry, the text and font stay as
        // they were.
        if (LanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
        {
            gameObject.GetComponent<Text>().text = LanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_];
            if (InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean && InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
            {
                gameObject.GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
            }
            else if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
            {
                gameObject.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
            }
            else if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.English)
            {
                gameObject.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
            }
        }
        else if (LanguageDic.ContainsKey((int)SystemLanguage.English))
        {
            gameObject.GetComponent<Text>().text = LanguageDic[(int)SystemLanguage.English];
        }
        else
        {

        }
    }
}
