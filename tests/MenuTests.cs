/*
 * Checks the menu scene through MenuScripts: the sound toggle, Play with its interstitial,
 * rate-us, games, escape and the native ad. Each test loads Menu over GameTest's reset, offline
 * unless it sets otherwise.
 */
using AudienceNetwork;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SoundStartsOnTogglesAndIsKept()
    {
        Load("Menu");
        MenuScripts menu = Find<MenuScripts>("MenuCanvas");
        Assert.Equal(1, AudioListener.volume);
        Assert.Same(menu.OnClickSoundad, Find<Image>("SoundOn").sprite);

        menu.OnClickAudioToggle();
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(menu.OffClickSoundad, Find<Image>("SoundOn").sprite);
        Assert.Equal(0, PlayerPrefs.GetInt(BallGameManager.Ball_AUDIO_TOGGLE));

        // Reloading builds new objects, so the kept setting can only come from PlayerPrefs; the
        // sprite is compared with the new canvas's field.
        Load("Menu");
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(Find<MenuScripts>("MenuCanvas").OffClickSoundad, Find<Image>("SoundOn").sprite);
    }

    [Fact]
    public void PlayShowsAnInterstitialAndLoadsBallPlayOnce()
    {
        Load("Menu");
        Ball_Ads ads = Find<Ball_Ads>("GameManager");
        MenuScripts menu = Find<MenuScripts>("MenuCanvas");
        menu.OnPlayClick();
        InterstitialAd shown = ads.interstitialAd;
        Assert.True(shown.isShown);

        // A second click makes no new interstitial, and the scene switch appears only after the
        // next frame.
        menu.OnPlayClick();
        Assert.Same(shown, ads.interstitialAd);
        Engine.Frame();
        Assert.Equal("BallPlay", Application.loadedLevelName);
    }

    [Fact]
    public void RateUsOpensTheStorePage()
    {
        Load("Menu");
        Find<MenuScripts>("MenuCanvas").OnClickRAteus();
        Assert.Equal("market://details?id=com.jump.hit.ballbalance", Application.openedURL);
    }

    [Fact]
    public void GamesClosesTheNativeAdAndLoadsBallGame()
    {
        // Reachability is set before loading, as the native ad is decided when the scene starts.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Load("Menu");
        NativeAd ad = Find<ShowNativeAds>("Nativeads").nativeAd;
        Find<MenuScripts>("MenuCanvas").OnClickGames();
        Assert.True(ad.isDisposed);
        Engine.Frame();
        Assert.Equal("BallGame", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeTwiceOnTheMenuLoadsBallGame()
    {
        Load("Menu");
        PressEscape();
        Assert.Equal("Menu", Application.loadedLevelName);
        // The first escape keeps the menu; only the second loads BallGame.
        PressEscape();
        Assert.Equal("BallGame", Application.loadedLevelName);
    }

    [Fact]
    public void TheMenuShowsItsNativeAdOnlyWhenOnline()
    {
        Load("Menu");
        Assert.Null(Find<ShowNativeAds>("Nativeads").nativeAd);

        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Load("Menu");
        Assert.Same(GameObject.Find("Nativeads"), Find<ShowNativeAds>("Nativeads").nativeAd.shownIn);
    }
}
