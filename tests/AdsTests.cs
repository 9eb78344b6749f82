/*
 * Checks that the resolved ad service reports no ad ready, refuses both ad kinds and never calls
 * their callbacks. Also checks that scene startup configures Appodeal's disabled networks, storage
 * check, app key and ad types.
 */
using AppodealAds.Unity.Api;
using Xunit;
using Zalvevex;
using static Zalvevex.Common.AdProvider;

public class AdsTests
{
    [Fact]
    public void AdServiceAnswersFalseAndCallsNoCallback()
    {
        var ads = Scene.Start().Container.Resolve<IAdService>();
        var called = false;

        Assert.False(ads.IsAdReady(AdType.Rewarded));
        Assert.False(ads.ShowInterstitial("p", ok => called = true));
        Assert.False(ads.ShowRewardedAd("p", ok => called = true));
        Assert.False(called);
    }

    [Fact]
    public void AwakeSetsUpAppodealWithTheAndroidId()
    {
        // These Appodeal fields are static and outlive a test, so they are cleared first; the
        // asserts then prove that this start set them.
        Appodeal.disabledNetworks.Clear();
        Appodeal.storageCheckDisabled = false;
        Appodeal.appKey = null;
        Appodeal.initializedAdTypes = Appodeal.autoCacheAdTypes = 0;

        Scene.Start();

        const int types = Appodeal.INTERSTITIAL | Appodeal.REWARDED_VIDEO;
        Assert.Equal(new[] { "vungle" }, Appodeal.disabledNetworks);
        Assert.True(Appodeal.storageCheckDisabled);
        Assert.Equal("example-android-app-key", Appodeal.appKey);
        Assert.Equal(types, Appodeal.initializedAdTypes);
        Assert.Equal(types, Appodeal.autoCacheAdTypes);
    }
}
