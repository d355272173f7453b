/*
 * Keeps a second shared record, Ins, for per-level step scores, easy and hard stage results,
 * bought perks and challenge state. Both step score arrays are filled with their own StageScore
 * objects when the record is built, so lookups into a fresh record meet no null. Health.revive
 * reads aIsInfiniteWing to let a revive go free.
 */
using System;

/// <summary>
/// Step scores, the easy and hard results and the bought perks, saved with the rest of the record.
/// </summary>
[Serializable]
public class InsNonGameData
{
    public static InsNonGameData Ins = new InsNonGameData();

    /// <summary>
    /// Holds the same value as InsCommon's constant of the same name; the two are separate
    /// constants.
    /// </summary>
    const int StageEA = 100;

    /// <summary>
    /// One best result; the step score arrays hold one per stage and level at stage + 100 x level.
    /// </summary>
    [Serializable]
    public class StageScore
    {
        public float Percent;
        public int Coin;
        public int Crown;
        public bool IsStageClear;
    }

    /// <summary>
    /// Stage 5 at level 2 is slot 5 + 100 x 2 = 205; levels 0 to 2 fit the 300 slots.
    /// </summary>
    StageScore[] StageStepOneScoreArr = newScoreArr();
    StageScore[] StageStepThirdScoreArr = newScoreArr();

    /// <summary>
    /// Easy and hard results are parallel arrays, one slot per stage 0 to 99, read through the get
    /// methods below.
    /// </summary>
    bool[] EasyEachStageClear = new bool[StageEA];
    float[] EasyStageMaxPercent = new float[StageEA];
    int[] EasyStageMaxCoin = new int[StageEA];
    int[] EasyStageMaxCrown = new int[StageEA];
    bool[] HardEachStageClear = new bool[StageEA];
    float[] HardStageMaxPercent = new float[StageEA];
    int[] HardStageMaxCoin = new int[StageEA];
    int[] HardStageMaxCrown = new int[StageEA];

    bool IsInfiniteHeart = false;
    /// <summary>
    /// When set, Health.revive neither checks nor spends revive items.
    /// </summary>
    bool IsInfiniteWing = false;
    bool IsBuyBundleProduct = false;
    bool IsChallengeMode = false;
    int ChallengePoint = 0;

    public int TotalUseCoin = 0;

    static StageScore[] newScoreArr()
    {
        // StageEA x 3 = 300 slots, one block of 100 per level.
        StageScore[] arr = new StageScore[StageEA * 3];
        for (int i = 0; i < arr.Length; i++)
        {
            // Each slot gets its own object, so updating one best result never touches another
            // slot.
            arr[i] = new StageScore();
        }
        return arr;
    }

    /// <summary>
    /// The setters accept any array, so a replaced array sets the length that later indexes must
    /// fit.
    /// </summary>
    public StageScore[] aStageStepOneScoreArr { get { return StageStepOneScoreArr; } set { StageStepOneScoreArr = value; } }
    public StageScore[] aStageStepThirdScoreArr { get { return StageStepThirdScoreArr; } set { StageStepThirdScoreArr = value; } }
    public bool[] aEasyEachStageClear { get { return EasyEachStageClear; } set { EasyEachStageClear = value; } }
    public float[] aEasyStageMaxPercent { get { return EasyStageMaxPercent; } set { EasyStageMaxPercent = value; } }
    public int[] aEasyStageMaxCoin { get { return EasyStageMaxCoin; } set { EasyStageMaxCoin = value; } }
    public int[] aEasyStageMaxCrown { get { return EasyStageMaxCrown; } set { EasyStageMaxCrown = value; } }
    public bool[] aHardEachStageClear { get { return HardEachStageClear; } set { HardEachStageClear = value; } }
    public float[] aHardStageMaxPercent { get { return HardStageMaxPercent; } set { HardStageMaxPercent = value; } }
    public int[] aHardStageMaxCoin { get { return HardStageMaxCoin; } set { HardStageMaxCoin = value; } }
    public int[] aHardStageMaxCrown { get { return HardStageMaxCrown; } set { HardStageMaxCrown = value; } }
    public bool aIsInfiniteHeart { get { return IsInfiniteHeart; } set { IsInfiniteHeart = value; } }
    public bool aIsInfiniteWing { get { return IsInfiniteWing; } set { IsInfiniteWing = value; } }
    public bool aIsBuyBundleProduct { get { return IsBuyBundleProduct; } set { IsBuyBundleProduct = value; } }
    public bool aIsChallengeMode { get { return IsChallengeMode; } set { IsChallengeMode = value; } }
    public int aChallengePoint { get { return ChallengePoint; } set { ChallengePoint = value; } }

    /// <summary>
    /// Each getter throws IndexOutOfRangeException for a stage outside 0 to 99.
    /// </summary>
    public bool getEasyStageClear(int stage) { return EasyEachStageClear[stage]; }
    public float getEasyStageMaxPercent(int stage) { return EasyStageMaxPercent[stage]; }
    public int getEasyStageMaxCoin(int stage) { return EasyStageMaxCoin[stage]; }
    public int getEasyStageMaxCrown(int stage) { return EasyStageMaxCrown[stage]; }
    public float getHardStageMaxPercent(int stage) { return HardStageMaxPercent[stage]; }
    public int getHardStageMaxCoin(int stage) { return HardStageMaxCoin[stage]; }
    public int getHardStageMaxCrown(int stage) { return HardStageMaxCrown[stage]; }
}
