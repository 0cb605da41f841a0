// Stand-in for the Chartboost ad SDK: an ad service, not rebuilt. Caches do nothing; a show prints
// one line naming the call and the location, and no ad is ever shown. See README.md.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string location;

        CBLocation(string location)
        {
            this.location = location;
        }

        public override string ToString() => location;
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location)
        {
        }

        public static void cacheMoreApps(CBLocation location)
        {
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
        }

        public static void showInterstitial(CBLocation location)
        {
            Debug.Log("Chartboost.showInterstitial " + location);
        }

        public static void showMoreApps(CBLocation location)
        {
            Debug.Log("Chartboost.showMoreApps " + location);
        }
    }
}
