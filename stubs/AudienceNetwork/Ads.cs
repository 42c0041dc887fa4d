// Stand-in of the Audience Network SDK's ads: there is no ad network here, so LoadAd loads a blank ad at once.
using UnityEngine;

namespace AudienceNetwork
{
    public class NativeAd
    {
        public FBNativeAdBridgeCallback NativeAdDidLoad;
        /// <summary>
        /// Never called in this stub, whereas the real SDK calls it when loading fails.
        /// </summary>
        public FBNativeAdBridgeErrorCallback NativeAdDidFailWithError;

        /// <summary>
        /// The placement ID is ignored here, unlike the real SDK, which requests ads for it.
        /// </summary>
        public NativeAd(string placementId)
        {
        }

        public GameObject shownIn { get; private set; }

        public bool isDisposed { get; private set; }

        public void LoadAd()
        {
            NativeAdDidLoad();
        }

        public void Show(GameObject gameObject)
        {
            shownIn = gameObject;
        }

        public void Dispose()
        {
            isDisposed = true;
        }
    }

    public class InterstitialAd
    {
        public FBInterstitialAdBridgeCallback InterstitialAdDidLoad;
        public FBInterstitialAdBridgeErrorCallback InterstitialAdDidFailWithError;

        public InterstitialAd(string placementId)
        {
        }

        public bool isShown { get; private set; }

        public void LoadAd()
        {
            InterstitialAdDidLoad();
        }

        public void Show()
        {
            isShown = true;
        }
    }

    public class AdView
    {
        public FBAdViewBridgeCallback AdViewDidLoad;
        public FBAdViewBridgeErrorCallback AdViewDidFailWithError;

        public AdView(string placementId, AdSize size)
        {
        }

        public AdPosition? shownAt { get; private set; }

        public bool isDisposed { get; private set; }

        public void LoadAd()
        {
            AdViewDidLoad();
        }

        public void Show(AdPosition position)
        {
            shownAt = position;
        }

        public void Dispose()
        {
            isDisposed = true;
        }
    }
}
