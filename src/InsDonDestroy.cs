using System.Collections.Generic;
using System.IO;
using UnityEngine;

//수명: 게임 시작부터 종료까지 (씬이 바뀌어도 남는다)
public class InsDonDestroy : MonoBehaviour
{
    public static InsDonDestroy Ins;

    [System.Serializable]
    public class StageInform
    {
        public int StageIndex;      // StageInformList 안의 위치와 같다
        public int StageSortIndex;  // 테마 선택 화면의 순서
        public string StageTitle_;
    }

    [System.Serializable]
    public class StageLevelDevelopInform
    {
        public bool IsEasyStageDeveloped;
        public bool IsNormalStageDeveloped;
        public bool IsHardStageDeveloped;
    }

    public Font NormalFont;
    public Font KoreanFont;
    public List<StageInform> StageInformList = new List<StageInform>();
    public List<StageLevelDevelopInform> StageLevelDevelopInformList = new List<StageLevelDevelopInform>();
    public List<string> DeathComment = new List<string>();
    public int HeartWaitingTime = 120;
    public int MadrunnerVersion;
    public string TargetServerURI;
    public List<string> SceneNames_OrderbyIndex = new List<string>();
    public GameObject NeedUpdateSet;

    public SystemLanguage SystemLanguage_;

    public List<string> BundleNameList = new List<string>();
    public Dictionary<string, int> ServerBundleDictionary = new Dictionary<string, int>();

    bool IsUseFave = false;
    int StageLevel = 0;
    int SelectedStepIndex = 0;
    int TempCharacterIndex = 0;
    bool IsRankMode = false;

    public bool aIsUseFave { get { return IsUseFave; } set { IsUseFave = value; } }
    public int aStageLevel { get { return StageLevel; } set { StageLevel = value; } }
    public int aSelectedStepIndex { get { return SelectedStepIndex; } set { SelectedStepIndex = value; } }
    public int aTempCharacterIndex { get { return TempCharacterIndex; } set { TempCharacterIndex = value; } }
    public bool aIsRankMode { get { return IsRankMode; } set { IsRankMode = value; } }

    void Awake()
    {
        Ins = this;
        DontDestroyOnLoad(this.gameObject);
        SystemLanguage_ = Application.systemLanguage;
        SaveAndLoadData.InsSaveLoad.loadAll();
    }

    /// <summary>
    /// Heart clock: while a heart is awaited the time adds up, and at HeartWaitingTime one heart
    /// comes back and the wait ends.
    /// </summary>
    void Update()
    {
        if (!InsCommon.Ins.aIsWaitingHeart)
        {
            return;
        }
        InsCommon.Ins.aAccureTime += Time.deltaTime;
        if (InsCommon.Ins.aAccureTime >= HeartWaitingTime)
        {
            InsCommon.Ins.changeHeart(1);
            InsCommon.Ins.aIsWaitingHeart = false;
            InsCommon.Ins.aAccureTime = 0f;
        }
    }

    /// <summary>
    /// Every challenge bundle named in BundleNameList has its file under persistentDataPath.
    /// </summary>
    public bool isExistAllChallengeAssetbundle()
    {
        for (int i = 0; i < BundleNameList.Count; i++)
        {
            if (!File.Exists(Path.Combine(Application.persistentDataPath, BundleNameList[i])))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Each local bundle version, kept in the preference "{name}Version", equals the server's.
    /// </summary>
    public bool IsSameVersionAllChallengeAssetbundle()
    {
        foreach (var bundle in ServerBundleDictionary)
        {
            if (PlayerPrefs.GetInt(bundle.Key + "Version", 0) != bundle.Value)
            {
                return false;
            }
        }
        return true;
    }

    public void openNeedUpdateset()
    {
        NeedUpdateSet.SetActive(true);
    }
}
