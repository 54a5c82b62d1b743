// Stand-ins for the ad networks' plug-ins: AdMob (namespace admob), StartApp, and the Google Mobile
// Ads and Unity Ads namespaces that the scripts only name. No ad network is reached from here:
// each call says on standard error what it would show, and no AdMob interstitial is ever ready.
using System;

namespace admob
{
    public class Admob
    {
        static readonly Admob instance = new Admob();

        public static Admob Instance()
        {
            return instance;
        }

        public bool isInterstitialReady()
        {
            return false;
        }

        public void showInterstitial()
        {
            Console.Error.WriteLine("ad: AdMob interstitial shown");
        }

        public void loadInterstitial()
        {
            Console.Error.WriteLine("ad: AdMob interstitial loading");
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string name)
        {
            Console.Error.WriteLine("ad: AdMob banner " + name + " shown, " + size.name + " at position " + position);
        }

        public void removeBanner(string name)
        {
            Console.Error.WriteLine("ad: AdMob banner " + name + " removed");
        }
    }

    public class AdSize
    {
        public static readonly AdSize MediumRectangle = new AdSize { name = "300x250" };
        public string name;
    }

    public static class AdPosition
    {
        public const int TOP_RIGHT = 3;
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showAd()
        {
            Console.Error.WriteLine("ad: StartApp interstitial shown");
        }

        public static void init()
        {
            Console.Error.WriteLine("ad: StartApp ready");
        }
    }
}

namespace GoogleMobileAds.Api
{
}

namespace GoogleMobileAds.Common
{
}

namespace UnityEngine.Advertisements
{
}
