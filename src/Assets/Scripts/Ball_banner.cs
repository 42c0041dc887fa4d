/*
 * At start, requests a BANNER_HEIGHT_50 banner and shows it at the bottom of the screen once it
 * loads, logging any load error; the banner is disposed when this component is destroyed.
 */
using UnityEngine;
using AudienceNetwork;

public class Ball_banner : MonoBehaviour
{
    public AdView adView;

    void Start()
    {
        AdView ad = new AdView("YOUR_BANNER_PLACEMENT_ID", AdSize.BANNER_HEIGHT_50);
        adView = ad;
        ad.AdViewDidLoad = () =>
        {
            ad.Show(AdPosition.BOTTOM);
        };
        ad.AdViewDidFailWithError = (string error) =>
        {
            Debug.Log("Banner ad failed to load with error: " + error);
        };
        ad.LoadAd();
    }

    public void OnDestroy()
    {
        if (adView != null)
        {
            adView.Dispose();
        }
    }
}
