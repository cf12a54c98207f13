using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// The ads and the store page: an AdMob interstitial between scenes, a Chartboost one after a
/// garden, and the rate-us link.
/// </summary>
public class TsAdsManager : MonoBehaviour
{
    // AdMob's published test unit for interstitials.
    const string ADMOB_INTERSTITIAL_ID = "ca-app-pub-3940256099942544/1033173712";

    /// <summary>
    /// Loads an interstitial and shows it as soon as it has loaded.
    /// </summary>
    public static void InitializeAdmobInterstitial()
    {
        InterstitialAd interstitial = new InterstitialAd(ADMOB_INTERSTITIAL_ID);
        interstitial.OnAdLoaded += (sender, args) => interstitial.Show();
        interstitial.OnAdFailedToLoad += (sender, args) => Debug.Log("Interstitial failed to load: " + args.Message);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public static void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }

    public static void RateUs()
    {
        Application.OpenURL("market://details?id=" + Application.identifier);
    }
}
