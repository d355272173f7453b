/*
 * Shows which control scheme is chosen across parallel lists of labels and button images. The
 * chosen index is kept under PlayerPrefs key "Controller" and defaults to 0. The entry at that
 * index gets the aSelectedLanguageDic text and a highlight colour, and every other entry gets the
 * aSelectLanguageDic text and grey. Texts are looked up by the int value of
 * InsDonDestroy.Ins.SystemLanguage_, falling back to English when that key is absent. The display
 * refreshes on each enable and after every controllerSetting call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InitControllerManager : MonoBehaviour
{
    /// <summary>
    /// 조작법 텍스트
    /// </summary>
    public List<Text> ControllerText = new List<Text>();
    /// <summary>
    /// 조작법 버튼
    /// </summary>
    public List<Image> ControllerBtn = new List<Image>();

    /// <summary>
    /// 초기화
    /// </summary>
    public void OnEnable()
    {
        controllerTextChange();
    }

    /// <summary>
    /// num is the list index to mark as chosen. Example: controllerSetting(1) with three entries
    /// highlights entry 1 and greys entries 0 and 2.
    /// </summary>
    public void controllerSetting(int num)
    {
        // Saving before the refresh matters, because controllerTextChange reads the choice back
        // from PlayerPrefs, not from num.
        PlayerPrefs.SetInt("Controller", num);
        controllerTextChange();


    }

    private void controllerTextChange()
    {
        // ControllerBtn is indexed with the same i, so it must hold at least as many entries as
        // ControllerText.
        for (int i = 0; i < ControllerText.Count; i++)
        {
            // A stored value outside 0..Count-1 matches no entry, so every label shows as
            // unselected.
            if (PlayerPrefs.GetInt("Controller", 0) == i)
            {
                if (LanguageDictionary.Ins.aSelectedLanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                {
                    ControllerText[i].text = LanguageDictionary.Ins.aSelectedLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_];
                }
                else
                {
                    // The English fallback assumes the dictionary has an English key. Without it,
                    // this lookup throws KeyNotFoundException.
                    ControllerText[i].text = LanguageDictionary.Ins.aSelectedLanguageDic[(int)SystemLanguage.English];
                }

                ControllerBtn[i].color = new Color(208 / 255f, 162 / 255f, 12 / 255f, 1);
            }
            else
            {
                if (LanguageDictionary.Ins.aSelectLanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                {
                    ControllerText[i].text = LanguageDictionary.Ins.aSelectLanguageDic[(int)InsDonDestroy.Ins.SystemLanguage_];
                }
                else
                {
                    ControllerText[i].text = LanguageDictionary.Ins.aSelectLanguageDic[(int)SystemLanguage.English];
                }

                ControllerBtn[i].color = new Color(159 / 255f, 159 / 255f, 159 / 255f, 1);
            }
        }
    }

}
