/*
 * Exercises the coin balance through CurrencyService and the shared meta context. Adding and
 * spending coins saves to PlayerPrefs, updates the top bar, notifies listeners and logs analytics.
 * The balance is loaded at start, and quest rewards and round coins are scaled by the coin
 * multiplier.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zalvevex;
using Zalvevex.Inventory.Currency;
using Zalvevex.Inventory.PermanentItems;
using Zalvevex.Quests;

public class CurrencyTests
{
    static MetaContext meta => Contexts.sharedInstance.meta;

    class Listener : ICurrencyChangedListener
    {
        public string log = "";
        public void OnCurrencyChanged(int from, int to) => log += from + ">" + to + " ";
    }

    static int Balance => (int) meta.currency.value;

    static void AddRing(Zenject.SceneContext context)
    {
        // Creates a separate meta entity on each call, so calling it twice gives two rings.
        meta.CreateEntity().AddPermanentItem(context.Container.Resolve<CurrencyConfig>().coinsMultiplierItem);
    }

    [Fact]
    public void AddingCoinsSavesShowsNotifiesAndReports()
    {
        var service = Scene.Start().Container.Resolve<CurrencyService>();
        var listener = new Listener();
        meta.CreateEntity().AddCurrencyChangedListener(listener);

        var output = Scene.Output(() =>
        {
            service.AddCurrency(5);
            // The frame runs inside the capture, so analytics lines printed during it reach the
            // output.
            Scene.Frames(1);
        });

        Assert.Equal(105, PlayerPrefs.GetInt("tbs.meta.currency"));
        Assert.Equal("105", Scene.Find<Text>("top-bar").text);
        Assert.Equal("100>105 ", listener.log);
        Assert.Contains("[analytics] currency_changed from=100 to=105", output);
    }

    [Fact]
    public void BalanceLoadsFromStorageOrTheStartingAmount()
    {
        Scene.Start();
        Assert.Equal(100, Balance);

        PlayerPrefs.SetInt("tbs.meta.currency", 7);
        // The restart must find the 7 saved above; without a saved value the balance starts at
        // 100, as the first start shows.
        Scene.Start(true);

        Assert.Equal(7, Balance);
        Assert.Equal("7", Scene.Find<Text>("top-bar").text);
    }

    [Fact]
    public void SpendingUpToTheBalanceLowersItAndPastItThrows()
    {
        var service = Scene.Start().Container.Resolve<CurrencyService>();

        service.SpendCurrency(100);

        // Spending the whole 100 is allowed, but one more coin throws and changes nothing; the -1
        // default proves that 0 was actually written.
        Assert.Throws<NotEnoughMoneyException>(() => service.SpendCurrency(1));
        Assert.Equal(0, Balance);
        Assert.Equal(0, PlayerPrefs.GetInt("tbs.meta.currency", -1));
    }

    [Theory]
    [InlineData(false, 0, 105)]
    [InlineData(true, 1, 122)]
    [InlineData(false, -1, 100)]
    public void AClaimedQuestPaysItsTierGoldTimesTheRingTruncated(bool ring, int tier, int balance)
    {
        var context = Scene.Start();
        if (ring)
        {
            AddRing(context);
        }
        var asset = ScriptableObject.CreateInstance<QuestConfig>();
        asset.rewards.Add(new QuestConfig.Reward { gold = 5 });
        asset.rewards.Add(new QuestConfig.Reward { gold = 15 });
        var quest = meta.CreateEntity();
        quest.AddQuest("q");
        if (tier >= 0)
        {
            quest.AddQuestTier(tier);
        }
        quest.AddQuestAsset(asset);
        quest.flagClaimQuestReward = true;

        Scene.Frames(2);

        Assert.Equal(balance, Balance);
    }

    [Fact]
    public void EachRingCompoundsTheCoinMultiplier()
    {
        var context = Scene.Start();
        AddRing(context);
        Scene.Frames(1);

        AddRing(context);
        // A second ring compounds to 1.5 × 1.5 = 2.25, while a permanent item that is not the
        // multiplier item leaves it unchanged.
        meta.CreateEntity().AddPermanentItem(ScriptableObject.CreateInstance<PermanentItem>());
        Scene.Frames(1);

        Assert.Equal(2.25f, meta.coinsMultiplier.value);
    }

    [Fact]
    public void RoundCoinsAreMultipliedCountedAndReportedAtGameOver()
    {
        var context = Scene.Start();
        AddRing(context);
        meta.isRound = true;

        var output = Scene.Output(() =>
        {
            // With a ring, 15 round coins become 22 (22.5 truncated), so 100 becomes 122, and
            // spending 10 then gives 112. currencyCollected stays 22 because spending is not
            // subtracted, and run_currency is logged at GameOver.
            meta.CreateEntity().AddChangeCurrency(15);
            Scene.Frames(1);
            context.Container.Resolve<CurrencyService>().SpendCurrency(10);
            Scene.Frames(1);
            meta.ReplaceGameState(GameState.PreGameplay, GameState.GameOver);
            Scene.Frames(1);
        });

        Assert.Equal(112, Balance);
        Assert.Equal(22, meta.roundEntity.currencyCollected.value);
        // Substring(12) drops the "[analytics] " prefix, eleven characters plus a space.
        Assert.Equal(new[] { "currency_changed from=100 to=122", "currency_changed from=122 to=112", "run_currency collected=22" },
            output.Split('\n').Where(l => l.StartsWith("[analytics]")).Select(l => l.Substring(12).Trim()));
    }
}
