/*
 * Checks when MonetizationService offers the free-coins notification and the double-coins button.
 * The inputs are ad readiness, time left to free coins, the free coins value, round coins
 * collected and whether a watched ad has doubled quest rewards. A watched ad suppresses both
 * offers until the game state leaves GameOver.
 */
using System;
using Xunit;
using Zalvevex;
using Zalvevex.Common;
using Zalvevex.Inventory.Currency;

public class MonetizationTests
{
    static MetaContext meta => Contexts.sharedInstance.meta;

    /// <summary>
    /// Reports every ad as ready but shows none, so only readiness changes.
    /// </summary>
    class ReadyAds : IAdService
    {
        public bool IsAdReady(AdProvider.AdType adType) => true;
        public bool ShowInterstitial(string p, Action<bool> c = null) => false;
        public bool ShowRewardedAd(string p, Action<bool> c = null) => false;
    }

    static MonetizationService Start(bool adReady, float timeLeft, bool ring, int free, int coins)
    {
        var container = Scene.Start().Container;
        if (adReady)
        {
            container.Bind<IAdService>().To<ReadyAds>().AsSingle();
            // MonetizationService is rebound too, so Resolve builds a new one with ReadyAds
            // instead of returning any earlier single instance.
            container.Bind<MonetizationService>().AsSingle();
        }
        meta.ReplaceTimeLeftToFreeCoins(timeLeft);
        meta.isRound = true;
        meta.roundEntity.ReplaceCurrencyCollected(coins);
        if (ring)
        {
            meta.CreateEntity().AddPermanentItem(container.Resolve<CurrencyConfig>().coinsMultiplierItem);
        }
        var service = container.Resolve<MonetizationService>();
        service.SetFreeCoinsValue(free);
        return service;
    }

    static (bool, bool) Shown(MonetizationService m) => (m.ShouldDisplayFreeCoinsNotification(), m.ShouldDisplayDoubleCoinsButton());

    [Fact]
    public void AWatchedAdHidesTheOffersUntilTheGameLeavesGameOver()
    {
        var service = Start(false, 0, true, 0, 30);
        Assert.Equal((true, false), Shown(service));

        service.QuestRewardsDoubled();
        // Moving from MainMenu to PreGameplay does not leave GameOver, so both offers stay hidden;
        // the move out of GameOver below restores the notification.
        meta.ReplaceGameState(GameState.MainMenu, GameState.PreGameplay);
        Scene.Frames(1);
        Assert.Equal((false, false), Shown(service));

        meta.ReplaceGameState(GameState.GameOver, GameState.MainMenu);
        Scene.Frames(1);
        Assert.Equal((true, false), Shown(service));
    }

    /// <summary>
    /// In the last rows an ad is ready and free is 0: 20 collected coins show the double button, 19
    /// do not, and a watched ad hides it.
    /// </summary>
    [Theory]
    [InlineData(false, 0, 50, 20, false, true, false)]
    [InlineData(false, 0, 30, 30, false, false, false)]
    [InlineData(false, 1, 50, 30, false, false, false)]
    [InlineData(true, 1, 50, 20, false, true, false)]
    [InlineData(true, 1, 0, 20, false, false, true)]
    [InlineData(true, 1, 0, 19, false, false, false)]
    [InlineData(true, 1, 0, 20, true, false, false)]
    public void EachOfferShowsOnlyInItsCase(bool adReady, float timeLeft, int free, int coins, bool watched, bool showFree, bool showDouble)
    {
        var service = Start(adReady, timeLeft, false, free, coins);
        if (watched)
        {
            service.QuestRewardsDoubled();
        }

        Assert.Equal((showFree, showDouble), Shown(service));
    }
}
