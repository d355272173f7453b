using UnityEngine;

/// <summary>
/// Serializable so that Unity can show and save these fields.
/// </summary>
[System.Serializable]
public class MissionInfomation
{
    //리스트 - 넘버, 미션종류, 보상종류, 보상양, 선택지(타일,동전,거리), 정보
    public int Number;
    public int MissionType;
    public int RewardType;
    public int RewardAmount;
    public int Option;
    public string MissionInfo;


}
