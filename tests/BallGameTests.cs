/*
 * Drives the BallGame scene: its UIgms buttons open a store page, quit after disposing the banner,
 * or go back to Menu, and its banner shows at the bottom until another scene loads.
 */
using UnityEngine;
using Xunit;

public class BallGameTests : GameTest
{
    [Fact]
    public void GameButtonsOpenTheStoreNoGoesBackAndYesQuits()
    {
        Load("BallGame");
        UIgms gms = Find<UIgms>("UIgms");
        gms.KnifeHitClick();
        Assert.Equal("market://details?id=com.example.knifehit", Application.openedURL);

        gms.Onyeclick();
        Assert.True(Find<Ball_banner>("Banner").adView.isDisposed);
        Assert.True(Application.hasQuit);

        gms.OnNoclick();
        // The scene switch takes effect only on the next frame.
        Engine.Frame();
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void TheBannerShowsAtTheBottomUntilItsObjectGoes()
    {
        Load("BallGame");
        Ball_banner banner = Find<Ball_banner>("Banner");
        Assert.Equal(AudienceNetwork.AdPosition.BOTTOM, banner.adView.shownAt);
        Assert.False(banner.adView.isDisposed);

        Load("Menu");
        Assert.True(banner.adView.isDisposed);
    }
}
