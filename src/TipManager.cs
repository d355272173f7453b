/*
 * setRandomTip builds a two-line tip string and getTip hands it out. A random index of 0, 1 or 2
 * picks entries 0 and 1, 2 and 3, or 4 and 5. Korean reads the pair from the inspector TipList.
 * Other languages read it from LanguageDictionary.Ins.aTipLanguageDic for the current language, or
 * for English when that language has no entry. The object survives scene loads through
 * DontDestroyOnLoad.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class TipManager : MonoBehaviour {
	string TipString;
	public List<string> TipList = new List<string>();
	private void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}

	public void setRandomTip()
	{
		// The int overload of Random.Range excludes the upper bound, so RandomTip is 0, 1 or 2; a
		// value of 1, for example, yields entries 2 and 3.
		int RandomTip = Random.Range(0, 3);
		if (InsDonDestroy.Ins.SystemLanguage_ == SystemLanguage.Korean)
		{
			if(RandomTip==0)
			{
				// TipList needs at least six entries. The Korean string has no trailing newline,
				// unlike the dictionary ones.
				TipString = "\n" + TipList[0] + "\n" + TipList[1];
			}
			if (RandomTip == 1)
			{
				TipString = "\n" + TipList[2] + "\n" + TipList[3];
			}
			if (RandomTip == 2)
			{
				TipString = "\n" + TipList[4] + "\n" + TipList[5];
			}
		}
		else
		{
			if (LanguageDictionary.Ins.aTipLanguageDic.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
			{
				int SysLang = (int)InsDonDestroy.Ins.SystemLanguage_;
				if (RandomTip == 0)
				{
					TipString = "\n" + LanguageDictionary.Ins.aTipLanguageDic[SysLang][0] + "\n" + LanguageDictionary.Ins.aTipLanguageDic[SysLang][1]+"\n";
				}
				if (RandomTip == 1)
				{
					TipString = "\n" + LanguageDictionary.Ins.aTipLanguageDic[SysLang][2] + "\n" + LanguageDictionary.Ins.aTipLanguageDic[SysLang][3] + "\n";
				}
				if (RandomTip == 2)
				{
					TipString = "\n" + LanguageDictionary.Ins.aTipLanguageDic[SysLang][4] + "\n" + LanguageDictionary.Ins.aTipLanguageDic[SysLang][5] + "\n";
				}
			}
            else
            {
                if (RandomTip == 0)
                {
                    TipString = "\n" + LanguageDictionary.Ins.aTipLanguageDic[(int)SystemLanguage.English][0] + "\n" + LanguageDictionary.Ins.aTipLanguageDic[(int)SystemLanguage.English][1] + "\n";
                }
                if (RandomTip == 1)
                {
                    TipString = "\n" + LanguageDictionary.Ins.aTipLanguageDic[(int)SystemLanguage.English][2] + "\n" + LanguageDictionary.Ins.aTipLanguageDic[(int)SystemLanguage.English][3] + "\n";
                }
                if (RandomTip == 2)
                {
                    TipString = "\n" + LanguageDictionary.Ins.aTipLanguageDic[(int)SystemLanguage.English][4] + "\n" + LanguageDictionary.Ins.aTipLanguageDic[(int)SystemLanguage.English][5] + "\n";
                }
            }
        }
		
	}
	/// <summary>
	/// Returns the last string built, which is null until setRandomTip runs.
	/// </summary>
	public string getTip()
	{
		return TipString;
	}
}
