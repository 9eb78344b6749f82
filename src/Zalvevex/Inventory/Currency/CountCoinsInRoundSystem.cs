/*
 * Tallies gains into the round entity's CurrencyCollected. Only CurrencyChanged entries with a
 * higher toValue pass Filter, and each one adds its difference to the running total.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    /// <summary>
    /// Adds each gain to the coins collected in the current round.
    /// </summary>
    public class CountCoinsInRoundSystem : ReactiveSystem<MetaEntity>
    {
        readonly Contexts _contexts;

        public CountCoinsInRoundSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyChanged);
        }

        protected override bool Filter(MetaEntity entity)
        {
            return entity.hasCurrencyChanged && entity.currencyChanged.toValue > entity.currencyChanged.fromValue;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // With no round entity active, the gains are dropped, not buffered.
            var round = _contexts.meta.roundEntity;
            if (round == null)
            {
                return;
            }

            foreach (var entity in entities)
            {
                // The first gain starts from 0. For example, a change from 40 to 55 on a tally of
                // 10 makes 25.
                var collected = round.hasCurrencyCollected ? round.currencyCollected.value : 0;
                round.ReplaceCurrencyCollected(collected + entity.currencyChanged.toValue - entity.currencyChanged.fromValue);
            }
        }
    }
}
