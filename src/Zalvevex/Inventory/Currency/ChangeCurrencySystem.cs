/*
 * Turns each ChangeCurrency request on a meta entity into a balance change through
 * CurrencyService, scaled by the unique coins multiplier. It then flags the request for
 * destruction at frame cleanup.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    /// <summary>
    /// Pays each request for coins earned, times the coin multiplier.
    /// </summary>
    public class ChangeCurrencySystem : ReactiveSystem<MetaEntity>
    {
        readonly Contexts _contexts;
        [Inject] readonly CurrencyService _currencyService;

        public ChangeCurrencySystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.ChangeCurrency);
        }

        protected override bool Filter(MetaEntity entity) => entity.hasChangeCurrency;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Requires the coinsMultiplier unique to exist. The cast truncates toward zero: a
                // value of 5 with multiplier 1.5 adds 7.
                _currencyService.AddCurrency((int) (entity.changeCurrency.value * _contexts.meta.coinsMultiplier.value));
                entity.flagDestroy = true;
            }
        }
    }
}
