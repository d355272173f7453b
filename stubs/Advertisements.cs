// Stand-in for the engine's ads API (UnityEngine.Advertisements). There is no ad network here: an
// ad is answered as watched to the end.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions { public Action<ShowResult> resultCallback; }

    public static class Advertisement
    {
        public static readonly List<string> Shown = new List<string>();

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Shown.Add(placementId);
            showOptions?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
