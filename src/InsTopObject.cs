/*
 * Gathers the four shared singletons into one serializable object. refreshData copies their
 * current references in, and loadData writes this object's references back into the singletons, so
 * this object can capture them and later restore the captured ones.
 */
using System;

[Serializable]
public class InsTopObject
{
    public static InsTopObject Ins = new InsTopObject();

    public InsCommon TopCommon;
    public InsNonGameData TopNonGameData;
    public InsCommonAchievement TopCommonAchievement;
    public InsTapjoyData TopTapjoyData;
    
    public InsTopObject()
    {
        TopCommon = InsCommon.Ins;
        TopNonGameData = InsNonGameData.Ins;
        TopCommonAchievement = InsCommonAchievement.Ins;
        TopTapjoyData = InsTapjoyData.Ins;
    }

    public void refreshData()
    {
        TopCommon = InsCommon.Ins;
        TopNonGameData = InsNonGameData.Ins;
        TopCommonAchievement = InsCommonAchievement.Ins;
        TopTapjoyData = InsTapjoyData.Ins;
    }

    /// <summary>
    /// Replaces the singletons themselves; code still holding the previous instances does not see
    /// the new ones.
    /// </summary>
    public void loadData()
    {
        InsCommon.Ins = TopCommon;
        InsNonGameData.Ins = TopNonGameData;
        InsCommonAchievement.Ins = TopCommonAchievement;
        InsTapjoyData.Ins = TopTapjoyData;
    }
}
