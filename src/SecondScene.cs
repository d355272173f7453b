/*
 * Test scene drawn with immediate-mode GUI: three buttons load scene index 0, open the coupon
 * dialog, or check a coupon code through the Igaworks plugin, and startSession is called on every
 * OnGUI pass.
 */
using UnityEngine;
using IgaworksUnityAOS;

public class SecondScene : MonoBehaviour
{
    private Rect prevButtonRect = new Rect(10, 10, 300, 300);

    /// <summary>
    /// Both coupon buttons share a row at y 960, placed side by side at x 10 and 320.
    /// </summary>
    private Rect couponDialogButtonRect = new Rect(10, 960, 300, 300);
    private Rect checkCouponButtonRect = new Rect(320, 960, 300, 300);


    void Start()
    {
    }

    void Update()
    {
    }

    void OnGUI()
    {
        if (GUI.Button(prevButtonRect, "Prev"))
        {
            Application.LoadLevel(0);
        }

        if (GUI.Button(couponDialogButtonRect, "CouponDialog"))
        {
            IgaworksUnityPluginAOS.Coupon.showCouponDialog(true);
        }

        if (GUI.Button(checkCouponButtonRect, "CheckCoupon"))
        {
            IgaworksUnityPluginAOS.Coupon.checkCoupon("YOUR_COUPON_CODE");
        }

        // OnGUI runs for each GUI event, often several times per frame, so this call repeats
        // continuously while the scene is shown.
        IgaworksUnityPluginAOS.Common.startSession();
    }
}
