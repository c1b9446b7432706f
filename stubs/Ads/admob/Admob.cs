// Stand-in for the AdMob plug-in (see README, "Stand-ins"): no ad is served; each banner and show
// call writes a line naming the network.
using System;

namespace admob
{
    public class Admob
    {
        static readonly Admob instance = new Admob();
        bool interstitialLoaded;

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string appId, string interstitialId)
        {
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string name)
        {
            Console.WriteLine("AdMob: banner " + name + " shown");
        }

        public void removeBanner(string name)
        {
            Console.WriteLine("AdMob: banner " + name + " removed");
        }

        public void loadInterstitial()
        {
            interstitialLoaded = true;
        }

        public bool isInterstitialReady()
        {
            return interstitialLoaded;
        }

        public void showInterstitial()
        {
            Console.WriteLine("AdMob: interstitial shown");
        }
    }
}
