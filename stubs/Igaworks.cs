// Stand-in for the Igaworks SDK (namespace IgaworksUnityAOS), a marketing and coupon service that
// is not here: it keeps the calls in order for the host to read.
using System.Collections.Generic;

namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public static readonly List<string> Calls = new List<string>();

        public static class Common
        {
            public static void startSession() { Calls.Add("startSession"); }
        }

        public static class Coupon
        {
            public static void showCouponDialog(bool isMessageShow) { Calls.Add("showCouponDialog(" + isMessageShow + ")"); }
            public static void checkCoupon(string coupon) { Calls.Add("checkCoupon(" + coupon + ")"); }
        }
    }
}
