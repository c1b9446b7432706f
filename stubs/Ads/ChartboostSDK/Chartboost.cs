// Stand-in for the Chartboost SDK (see README, "Stand-ins"): no ad is served; each call writes a line.
using System;

namespace ChartboostSDK
{
    public class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("Chartboost: interstitial shown");
        }
    }
}
