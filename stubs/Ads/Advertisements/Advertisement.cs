// Stand-in for the Unity Ads SDK (see README, "Stand-ins"): no ad is served; each show writes a line.
using System;

namespace UnityEngine.Advertisements
{
    public class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady(string placementId = null)
        {
            return initialized;
        }

        public static void Show()
        {
            Console.WriteLine("Unity Ads: video shown");
        }

        // The rewarded form: the result goes to the options' callback.
        public static void Show(string placementId, ShowOptions options)
        {
            if (IsReady(placementId)) Console.WriteLine("Unity Ads: " + placementId + " shown");
            options.resultCallback(IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
