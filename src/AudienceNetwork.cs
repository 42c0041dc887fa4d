/*
 * Declares the shared types for an ad bridge: ad placement and size options, native ad kinds, a
 * settings interface, and callback signatures for interstitial, rewarded video, banner view and
 * native ads.
 */
using System;
using UnityEngine;

namespace AudienceNetwork {
	public enum AdPosition {
		CUSTOM = 0,
		TOP = 1,
		BOTTOM = 2
	}

	public enum AdSize {
		BANNER_HEIGHT_50 = 0,
		BANNER_HEIGHT_90 = 1,
		RECTANGLE_HEIGHT_250 = 2
	}

	enum NativeAdType {
		NativeAd = 0,
		NativeBannerAd = 1
	}

	/// <summary>
	/// These are the settings calls a bridge must provide: register test devices, set a URL prefix,
	/// set the child-directed flag and return a bidder token.
	/// </summary>
	internal interface IAdSettingsBridge {
		void addTestDevice (String deviceID);

		void setUrlPrefix (String urlPrefix);

		void setIsChildDirected (bool childDirected);

		String getBidderToken ();
	}

	/// <summary>
	/// Each ad kind has a public pair of callbacks. One takes no arguments and the other takes only
	/// an error message.
	/// </summary>
	public delegate void FBInterstitialAdBridgeCallback();

	public delegate void FBInterstitialAdBridgeErrorCallback(string error);

	public delegate void FBRewardedVideoAdBridgeCallback();

	public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

	public delegate void FBAdViewBridgeCallback();

	public delegate void FBAdViewBridgeErrorCallback(string error);

	public delegate void FBNativeAdBridgeCallback();

	public delegate void FBNativeAdBridgeErrorCallback(string error);

	/// <summary>
	/// These internal variants add an int uniqueId before the error text. The id tells which ad
	/// instance the event belongs to.
	/// </summary>
	delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);

	delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);

	delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

	delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);

	delegate void FBAdViewBridgeExternalCallback(int uniqueId);

	delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);

	delegate void FBNativeAdBridgeExternalCallback(int uniqueId);

	delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);

}
