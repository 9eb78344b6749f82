/*
 * Bundles the currency systems in run order: multiplier and stored-balance setup first, then item
 * effects, round counting, analytics, currency changes, view updates and listener notification,
 * with quest rewards last.
 */
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class CurrencySystem : InjectableFeature
    {
        public CurrencySystem(Contexts contexts)
        {
            Add(new InitCoinsMultiplierSystem(contexts));
            Add(new LoadCurrencyOnStartSystem(contexts));

            Add(new AddCoinsMultiplierItemEffect(contexts));
            Add(new CountCoinsInRoundSystem(contexts));

            Add(new ChangeCurrencyAnalyticsSystem(contexts));
            Add(new OneRunCurrencyAnalyticsSystem(contexts));

            Add(new ChangeCurrencySystem(contexts));
            Add(new UpdateCurrencyViewSystem(contexts));
            Add(new NotifyCurrencyChangedListenersSystem(contexts));
            Add(new AddCurrencyForQuestSystem(contexts));
        }
    }
}
