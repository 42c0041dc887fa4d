/*
 * Loads a full-screen interstitial ad on request, from one of two placements, and shows it as soon
 * as it loads; each call builds a new ad that overwrites interstitialAd, and load errors are only
 * logged.
 */
using UnityEngine;
using AudienceNetwork;

public class Ball_Ads : MonoBehaviour
{
    public InterstitialAd interstitialAd;

    public void ShowInterstitial()
    {
        LoadInterstitial("YOUR_MENU_PLACEMENT_ID");
    }

    public void GamePlay_Ads()
    {
        LoadInterstitial("YOUR_GAMEPLAY_PLACEMENT_ID");
    }

    void LoadInterstitial(string placementId)
    {
        InterstitialAd ad = new InterstitialAd(placementId);
        interstitialAd = ad;
        ad.InterstitialAdDidLoad = () =>
        {
            ad.Show();
        };
        ad.InterstitialAdDidFailWithError = (string error) =>
        {
            Debug.Log("Interstitial ad failed to load with error: " + error);
        };
        ad.LoadAd();
    }
}
