using System.Collections.Generic;
using UnityEngine.Analytics;

namespace Zalvevex.Inventory.Currency
{
    /// <summary>
    /// Reports the coins collected in the round when the game is over.
    /// </summary>
    public class OneRunCurrencyAnalyticsSystem : EnterGameStateSystem
    {
        public OneRunCurrencyAnalyticsSystem(Contexts contexts) : base(contexts, GameState.GameOver)
        {
        }

        protected override void OnEnter(GameState previous)
        {
            var round = _contexts.meta.roundEntity;
            if (round != null && round.hasCurrencyCollected)
            {
                Analytics.CustomEvent("run_currency", new Dictionary<string, object> {{"collected", round.currencyCollected.value}});
            }
        }
    }
}
