// Stand-in for the AppLovin SDK (see README, "Stand-ins"): no ad is served; each show writes a line.
using System;

public class AppLovin
{
    static bool preloaded;

    public static void SetSdkKey(string sdkKey)
    {
    }

    public static void InitializeSdk()
    {
    }

    public static void SetUnityAdListener(string gameObjectName)
    {
    }

    public static void PreloadInterstitial(string placement)
    {
        preloaded = true;
    }

    public static bool HasPreloadedInterstitial(string placement)
    {
        return preloaded;
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("AppLovin: interstitial shown");
    }
}
