// Stand-in for the Heyzap SDK's interstitials (see README, "Stand-ins"): each show writes a line.
using System;

namespace Heyzap
{
    public class HZInterstitialAd
    {
        static bool fetched;

        public static void fetch(string tag)
        {
            fetched = true;
        }

        public static bool IsAvailable()
        {
            return fetched;
        }

        public static void Show()
        {
            Console.WriteLine("Heyzap: interstitial shown");
        }
    }
}
