using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads a stage's ranking from the ranking server, best score first, for the rank table and the
/// rank results.
/// </summary>
public class RankManager : MonoBehaviour
{
    public GameObject RankPanel;

    public string[] UserIDsort = new string[0];
    public Dictionary<string, string> ScoreDic = new Dictionary<string, string>();
    public Dictionary<string, string> UserInformDic = new Dictionary<string, string>();
    public Dictionary<string, string> UserNicknameDic = new Dictionary<string, string>();

    void readRank(int stage)
    {
        List<RankRow> rows = RankServer.GetRanking(stage).OrderByDescending(r => r.Score).ToList();
        ScoreDic.Clear();
        UserInformDic.Clear();
        UserNicknameDic.Clear();
        UserIDsort = new string[rows.Count];
        for (int i = 0; i < rows.Count; i++)
        {
            UserIDsort[i] = rows[i].UserId;
            ScoreDic[rows[i].UserId] = rows[i].Score.ToString();
            UserInformDic[rows[i].UserId] = rows[i].UserInform;
            UserNicknameDic[rows[i].UserId] = rows[i].Nickname;
        }
    }

    public void getAllRankInformAndOpenRankTap(int stage)
    {
        readRank(stage);
        RankPanel.SetActive(true);
        RankPanel.GetComponent<RantableManager>().setRankContent(stage);
    }

    /// <summary>
    /// This player's zero-based place in the selected stage; after everyone when not ranked yet.
    /// </summary>
    public string getMyRank()
    {
        readRank(InsCommon.Ins.aSelectedStageIndex);
        int index = Array.IndexOf(UserIDsort, SystemInfo.deviceUniqueIdentifier);
        return (index < 0 ? UserIDsort.Length : index).ToString();
    }

    public int getTotalRankNumber()
    {
        readRank(InsCommon.Ins.aSelectedStageIndex);
        return UserIDsort.Length;
    }
}
