/*
 * When a meta entity gains a permanent-item component holding the coin multiplier item, multiplies
 * the unique coin multiplier by that item's multiplier.
 */
using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class AddCoinsMultiplierItemEffect : ReactiveSystem<MetaEntity>
    {
        readonly Contexts _contexts;
        [Inject] readonly CurrencyConfig _currencyConfig;

        public AddCoinsMultiplierItemEffect(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.PermanentItem);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasPermanentItem && entity.permanentItem.value == _currencyConfig.coinsMultiplierItem;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // Runs once per batch, not once per entity, so two matching entities in one batch
            // multiply only once; for example, 1 times an item multiplier of 2 gives 2.
            _contexts.meta.ReplaceCoinsMultiplier(
                _contexts.meta.coinsMultiplier.value * _currencyConfig.coinsMultiplierItem.multiplier
            );
        }
    }
}
