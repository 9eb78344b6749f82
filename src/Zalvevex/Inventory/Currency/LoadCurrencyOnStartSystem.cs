using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    /// <summary>
    /// Loads the balance CurrencyService saves; a fresh install starts with the configured amount.
    /// </summary>
    public class LoadCurrencyOnStartSystem : IInitializeSystem
    {
        readonly Contexts _contexts;
        [Inject] readonly IStorageService _storage;
        [Inject] readonly CurrencyConfig _currencyConfig;

        public LoadCurrencyOnStartSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceCurrency(new SecureInt(_storage.GetInt("tbs.meta.currency", _currencyConfig.startingCoinsAmount)));
        }
    }
}
