/*
 * Holds serializable shared state for used coupons, heart auto-recharge timing and a few
 * achievement tallies, normally reached through the static Ins instance. Each private field has a
 * matching property that reads or writes it directly, with no checks.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class InsCommonAchievement
{
    List<string> UsedCouponList = new List<string>();
    /// <summary>
    /// This field is public, so it can be read or written both directly and through
    /// aHeartAutoRechargeStartTime.
    /// </summary>
    public DateTime HeartAutoRechargeStartTime = new DateTime();
    double HeartAutoRechargeAccureTime = 0.0;

    bool PushManFirstTime = false;
    double PushManNum = 0.0;
    double DropInWater = 0.0;
    double UseWing = 0.0;


    /// <summary>
    /// Sets every field back to its declared default, which matters when an existing instance such
    /// as Ins is reused.
    /// </summary>
    public void initInsCommonAchievement()
    {
        UsedCouponList = new List<string>();
        // new DateTime() equals DateTime.MinValue.
        HeartAutoRechargeStartTime = new DateTime();
        HeartAutoRechargeAccureTime = 0.0;
        PushManFirstTime = false;
        PushManNum = 0.0;
        DropInWater = 0.0;
        UseWing = 0.0;
    }

    public List<string> aUsedCouponList
    {
        get { return this.UsedCouponList; }
        set { this.UsedCouponList = value; }
    }
    public DateTime aHeartAutoRechargeStartTime
    {
        get { return this.HeartAutoRechargeStartTime; }
        set { this.HeartAutoRechargeStartTime = value; }
    }
    public double aHeartAutoRechargeAccureTime
    {
        get { return this.HeartAutoRechargeAccureTime; }
        set { this.HeartAutoRechargeAccureTime = value; }
    }

    public bool ach_isPushManFirstTime
    {
        get { return this.PushManFirstTime; }
        set { this.PushManFirstTime = value; }
    }
    public double ach_countPushMan
    {
        get { return this.PushManNum; }
        set { this.PushManNum = value; }
    }
    public double ach_dropInWater
    {
        get { return this.DropInWater; }
        set { this.DropInWater = value; }
    }
    public double ach_useWing
    {
        get { return this.UseWing; }
        set { this.UseWing = value; }
    }

    /// <summary>
    /// This instance is created once when the type loads, and every caller shares it.
    /// </summary>
    public static InsCommonAchievement Ins = new InsCommonAchievement();
}
