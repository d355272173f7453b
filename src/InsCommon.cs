/*
 * Keeps the player's lasting state in one shared instance, Ins, which Health, InsDonDestroy,
 * RankManager, StageManager and UnityAdsManager read and change directly. Private fields sit
 * behind a-prefixed properties and a few change and check methods. Each per-stage array is indexed
 * by stage number and has the same fixed length. changeHeart is the one method with a side effect:
 * a spend starts the heart clock, which InsDonDestroy.Update then counts down and ends.
 */
using System;

/// <summary>
/// The player's goods, characters and per-stage results, saved with the rest of the record.
/// </summary>
[Serializable]
public class InsCommon
{
    public static InsCommon Ins = new InsCommon();

    // 스테이지 수보다 넉넉하게 잡는다.
    const int StageEA = 100;
    // LanguageDictionary 의 캐릭터 목록 길이와 같다.
    const int TotalCharacterEA = 65;

    /// <summary>
    /// A new record starts with no coins, hearts, revive items or keys.
    /// </summary>
    int TotalCoin = 0;
    int TotalHeart = 0;
    /// <summary>
    /// Health.revive takes one from here per revive and does nothing at zero, unless infinite wings
    /// are bought.
    /// </summary>
    int TotalReviveGoods = 0;
    int TotalKey = 0;
    bool[] PurchasedCharacter = new bool[TotalCharacterEA];
    int SelectedCharacterIndex = 0;
    int SelectedStageIndex = 0;

    /// <summary>
    /// Each per-stage array has 100 slots, so stages 0 to 99 are valid and the get methods below
    /// throw IndexOutOfRangeException beyond that.
    /// </summary>
    bool[] EachStageIsClear = new bool[StageEA];
    float[] StageMaxPercent = new float[StageEA];
    int[] StageMaxCoin = new int[StageEA];
    int[] StageMaxCrown = new int[StageEA];
    bool[] StageNowUnLock = new bool[StageEA];
    bool[] StageInfiniteUnLock = new bool[StageEA];

    bool IsBgSound = true;
    bool IsBeepSound = true;
    int Resolution = 0;

    /// <summary>
    /// InsDonDestroy.Update adds frame time to AccureTime while IsWaitingHeart is set and, at
    /// HeartWaitingTime (120 by default), returns one heart and clears both.
    /// </summary>
    bool IsWaitingHeart = false;
    float AccureTime = 0f;
    int TutorialCount = 0;

    /// <summary>
    /// A new record owns and selects character 0 and has stage 0 unlocked for good.
    /// </summary>
    public InsCommon()
    {
        PurchasedCharacter[0] = true;
        StageInfiniteUnLock[0] = true;
    }

    public int aTotalCoin { get { return TotalCoin; } set { TotalCoin = value; } }
    public int aTotalHeart { get { return TotalHeart; } set { TotalHeart = value; } }
    public int aTotalReviveGoods { get { return TotalReviveGoods; } set { TotalReviveGoods = value; } }
    public int aTotalKey { get { return TotalKey; } set { TotalKey = value; } }
    public int aTotalCharacterEA { get { return TotalCharacterEA; } }
    /// <summary>
    /// The array properties hand out the arrays themselves, not copies, so writing an element
    /// changes this record.
    /// </summary>
    public bool[] aPurchasedCharacter { get { return PurchasedCharacter; } set { PurchasedCharacter = value; } }
    public int aSelectedCharacterIndex { get { return SelectedCharacterIndex; } set { SelectedCharacterIndex = value; } }
    public int aSelectedStageIndex { get { return SelectedStageIndex; } set { SelectedStageIndex = value; } }
    public bool[] aEachStageIsClear { get { return EachStageIsClear; } set { EachStageIsClear = value; } }
    public float[] aStageMaxPercent { get { return StageMaxPercent; } set { StageMaxPercent = value; } }
    public int[] aStageMaxCoin { get { return StageMaxCoin; } set { StageMaxCoin = value; } }
    public int[] aStageMaxCrown { get { return StageMaxCrown; } set { StageMaxCrown = value; } }
    public bool[] aStageNowUnLock { get { return StageNowUnLock; } set { StageNowUnLock = value; } }
    public bool[] aStageInfiniteUnLock { get { return StageInfiniteUnLock; } set { StageInfiniteUnLock = value; } }
    public bool isBgSoundFunc { get { return IsBgSound; } set { IsBgSound = value; } }
    public bool isBeepSoundFunc { get { return IsBeepSound; } set { IsBeepSound = value; } }
    public int resolution { get { return Resolution; } set { Resolution = value; } }
    public bool aIsWaitingHeart { get { return IsWaitingHeart; } set { IsWaitingHeart = value; } }
    public float aAccureTime { get { return AccureTime; } set { AccureTime = value; } }
    public int aTutorialCount { get { return TutorialCount; } set { TutorialCount = value; } }

    public void changeTotalCoin(int delta)
    {
        // No lower bound is kept here: spending 600 with 500 coins leaves -100, so callers ask
        // checkPurchasePossibility first.
        TotalCoin += delta;
    }
    public bool checkPurchasePossibility(int delta)
    {
        // delta is negative for a price: 500 coins and delta -600 give -100, so false; delta -500
        // gives 0, so true.
        return TotalCoin + delta >= 0;
    }

    /// <summary>
    /// Spending hearts starts the heart clock that InsDonDestroy runs.
    /// </summary>
    public void changeHeart(int delta)
    {
        TotalHeart += delta;
        // Only a spend starts the clock, and only when it is idle: a second spend 50 seconds in
        // keeps AccureTime at 50, and one heart still comes back at 120.
        if (delta < 0 && !IsWaitingHeart)
        {
            IsWaitingHeart = true;
            AccureTime = 0f;
        }
    }
    public bool checkHeartEA(int delta)
    {
        return TotalHeart + delta >= 0;
    }

    public bool checkPurchasedCharacter(int index)
    {
        return PurchasedCharacter[index];
    }
    public void changePurchasedCharacter(int index)
    {
        PurchasedCharacter[index] = true;
    }

    public void changeSelectedStageIndex(int index)
    {
        // No range check is made; StageManager.StagePlay uses the same index into
        // SceneNames_OrderbyIndex.
        SelectedStageIndex = index;
    }

    public bool getEachStageIsClear(int stage) { return EachStageIsClear[stage]; }
    public float getStageMaxPercent(int stage) { return StageMaxPercent[stage]; }
    public int getStageMaxCoin(int stage) { return StageMaxCoin[stage]; }
    public int getStageMaxCrown(int stage) { return StageMaxCrown[stage]; }
    public bool getStageNowUnLock(int stage) { return StageNowUnLock[stage]; }
    public bool getStageInfiniteUnLock(int stage) { return StageInfiniteUnLock[stage]; }
}
