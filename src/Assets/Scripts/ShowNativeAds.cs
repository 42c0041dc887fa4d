/*
 * ShowNative requests a native ad and shows it on this component's GameObject once it loads,
 * logging any load error; ExitGame_Native disposes the ad from the latest ShowNative call, if
 * there is one.
 */
using UnityEngine;
using AudienceNetwork;

public class ShowNativeAds : MonoBehaviour
{
    public NativeAd nativeAd;

    public void ShowNative()
    {
        NativeAd ad = new NativeAd("YOUR_NATIVE_PLACEMENT_ID");
        nativeAd = ad;
        ad.NativeAdDidLoad = () =>
        {
            ad.Show(this.gameObject);
        };
        ad.NativeAdDidFailWithError = (string error) =>
        {
            Debug.Log("Native ad failed to load with error: " + error);
        };
        ad.LoadAd();
    }

    public void ExitGame_Native()
    {
        if (nativeAd != null)
        {
            nativeAd.Dispose();
        }
    }
}
