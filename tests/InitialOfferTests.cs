/*
 * Follows the initial offer through the shared contexts. Entering the main menu creates one active
 * offer whose expiration is saved as DateTime binary text. The popup opens only on the first
 * launch and a reminder counts down. The offer is skipped or ended when it is bought, marked
 * unavailable or expired.
 */
using System;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex;
using Zalvevex.Common.GUI;

public class InitialOfferTests
{
    const string AvailableKey = "tbs.meta.initialOfferAvailable";
    const string ExpirationKey = "tbs.meta.initialExpirationDate";

    static Contexts contexts => Contexts.sharedInstance;
    static MetaEntity[] Offers => contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer).GetEntities();
    static bool IsOpen(string window) => Scene.Find<Window>(window).gameObject.activeSelf;

    [Fact]
    public void EnteringMainMenuCreatesTheOfferOnceAndOpensThePopupOnTheFirstLaunchOnly()
    {
        Scene.Start();
        var expiration = Offers[0].initialOfferExpirationTime.value;
        // The expiration is stored as DateTime.ToBinary text, so a relaunch can restore the same
        // instant.
        Assert.Equal(expiration.ToBinary().ToString(), PlayerPrefs.GetString(ExpirationKey));
        Assert.True(IsOpen("popup"));

        // Re-entering the main menu must not add a second offer.
        contexts.meta.ReplaceGameState(GameState.PreGameplay, GameState.MainMenu);
        Scene.Frames(1);
        Assert.Single(Offers);

        Scene.Start(keepPrefs: true);
        Assert.Equal(expiration, Offers[0].initialOfferExpirationTime.value);
        Assert.True(IsOpen("offer"));
        Assert.False(IsOpen("popup"));
    }

    [Theory]
    [InlineData("tbs.iap.bought.initial_offer", "1", true)]
    [InlineData(AvailableKey, "0", false)]
    [InlineData(ExpirationKey, "expired", false)]
    public void NoOfferWhenBoughtUnavailableOrExpired(string key, string value, bool staysAvailable)
    {
        // The expired row writes a time one minute in the past. The bought case leaves
        // availability reading 1 through the default, while the other two end at 0.
        Scene.Start(configure: _ => PlayerPrefs.SetString(key, value == "expired" ? DateTime.Now.AddMinutes(-1).ToBinary().ToString() : value));

        Assert.Empty(Offers);
        Assert.False(IsOpen("offer"));
        Assert.Equal(staysAvailable, PlayerPrefs.GetInt(AvailableKey, 1) == 1);
    }

    [Fact]
    public void TheReminderCountsDownHidesOutsideTheMainMenuAndTheOpenOfferButtonReopensIt()
    {
        Scene.Start();
        // Right after start, the countdown text begins 23:59:, just under a full day left.
        Assert.StartsWith("23:59:", Scene.Find<Text>("offer").text);

        contexts.meta.ReplaceGameState(GameState.MainMenu, GameState.GameOver);
        Scene.Frames(1);
        Assert.False(IsOpen("offer"));

        Program.Click("open-offer");
        Assert.True(IsOpen("offer"));
    }

    [Fact]
    public void ThePopupFlagAndTheTopBarFollowThePopup()
    {
        Scene.Start();
        Assert.True(contexts.ui.isInitialOfferPopupOpen);
        Assert.False(IsOpen("top-bar"));

        Program.Click("close");
        Assert.False(contexts.ui.isInitialOfferPopupOpen);
        Assert.True(IsOpen("top-bar"));

        Program.Click("offer");
        Assert.True(IsOpen("popup"));
        Assert.False(IsOpen("top-bar"));
    }

    [Fact]
    public void OnTimeoutTheOfferIsHiddenAndStoredAsFinished()
    {
        Scene.Start(configure: _ => PlayerPrefs.SetString(ExpirationKey, DateTime.Now.AddSeconds(0.5).ToBinary().ToString()));
        Assert.True(IsOpen("offer"));

        // Sleeping 600 ms passes the half-second expiry. The two frames then let the timeout hide
        // the offer and store the finished state: availability 0 and expiration text "1".
        Thread.Sleep(600);
        Scene.Frames(2);

        Assert.Empty(Offers);
        Assert.False(IsOpen("offer"));
        Assert.Equal(0, PlayerPrefs.GetInt(AvailableKey, 1));
        Assert.Equal("1", PlayerPrefs.GetString(ExpirationKey));
    }
}
