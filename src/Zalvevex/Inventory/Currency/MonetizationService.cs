/*
 * Decides which end-of-round coin offers to show. It registers itself as a game-state listener
 * when constructed. It keeps two pieces of state: whether a rewarded ad has already doubled the
 * rewards, which is cleared when leaving GameOver, and a free-coins value set by callers. The
 * free-coins notification and the double-coins button exclude each other, and neither shows once
 * the ad has been watched.
 */
using Zalvevex.Common;
using Zalvevex.Purchases;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class MonetizationService : IGameStateListener
    {
        Contexts _contexts;
        [Inject] readonly PermanentItems.PermanentItemsService _permItemsService;
        [Inject] readonly CurrencyConfig _currencyConfig;
        [Inject] readonly IAdService _adService;
        [Inject] readonly DailyAdCurrencyShopItem _adShopItem;

        bool adWatched;
        int _freeCoinsValue;

        protected MonetizationService(Contexts contexts)
        {
            _contexts = contexts;
            _contexts.meta.CreateEntity().AddGameStateListener(this);
        }

        public void QuestRewardsDoubled()
        {
            adWatched = true;
        }

        public bool AdWatched => adWatched;

        public void SetFreeCoinsValue(int val)
        {
            _freeCoinsValue = val;
        }

        /// <summary>
        /// If player owns the Ring of Wealth
        /// </summary>
        public bool IsRingOfWealthOwned()
        {
            return _permItemsService.IsItemOwned(_currencyConfig.coinsMultiplierItem);
        }

        public bool ShouldDisplayFreeCoinsNotification()
        {
            // Free coins are offered when ready and either the ring is owned or the free reward
            // beats the round's coins doubled. For example, 20 round coins and a free value of 50 qualify.
            return !adWatched && IsFreeCoinsReady() && (IsRingOfWealthOwned() || RewardHigherThanRoundCoinsDoubled());
        }

        public bool ShouldDisplayDoubleCoinsButton()
        {
            // Also needs the round's collected coins to reach minCoinsForAdDouble; for example,
            // with a minimum of 10, 9 coins hide the button and 10 show it, as long as a rewarded
            // ad is ready.
            return !ShouldDisplayFreeCoinsNotification() && !adWatched &&
                   _contexts.meta.roundEntity.currencyCollected.value >= _currencyConfig.minCoinsForAdDouble &&
                   _adService.IsAdReady(AdProvider.AdType.Rewarded);
        }

        bool IsFreeCoinsReady()
        {
            // Ready when the free-coins timer has run out, or when the daily ad item is available
            // and a rewarded ad is ready.
            return _contexts.meta.timeLeftToFreeCoins.value <= 0 ||
                   (_adShopItem.IsAdAvailable() && _adService.IsAdReady(AdProvider.AdType.Rewarded));
        }

        bool RewardHigherThanRoundCoinsDoubled()
        {
            var roundCoins = _contexts.meta.roundEntity.currencyCollected.value;
            // Example: 30 round coins double to 60, so a free value of 60 does not qualify but 61
            // does.
            return roundCoins * 2 < _freeCoinsValue;
        }

        #region Events

        public void StateChanged(GameState prev, GameState current)
        {
            if (prev == GameState.GameOver)
            {
                // Only a transition out of GameOver clears the flag, so it stays set until the
                // game leaves that state.
                adWatched = false;
            }
        }

        #endregion
    }
}
