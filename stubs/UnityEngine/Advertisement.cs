// Stand-in for Unity Ads: an ad is always ready, showing one prints it, and a rewarded ad finishes.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady() => true;

        public static void Show() => Debug.Log("An ad showed");

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("An ad showed: " + placementId);
            options.resultCallback(ShowResult.Finished);
        }
    }
}
