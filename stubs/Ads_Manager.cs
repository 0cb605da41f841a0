// Stand-in for the game's AdMob interstitial manager: an ad service, not rebuilt. A request does
// nothing; a show prints one line naming the call, and no ad is ever shown. See README.md.
using UnityEngine;

public static class Ads_Manager
{
    public static void ADMOB_INT_REQUEST()
    {
    }

    public static void ShowInterstitial()
    {
        Debug.Log("Ads_Manager.ShowInterstitial");
    }
}
