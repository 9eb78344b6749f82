/*
 * Reports each collected CurrencyChanged to Unity Analytics as a currency_changed event carrying
 * the old and new balance.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine.Analytics;

namespace Zalvevex.Inventory.Currency
{
    public class ChangeCurrencyAnalyticsSystem : ReactiveSystem<MetaEntity>
    {
        public ChangeCurrencyAnalyticsSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyChanged);
        }

        /// <summary>
        /// Entities that lost CurrencyChanged before Execute are dropped here.
        /// </summary>
        protected override bool Filter(MetaEntity entity) => entity.hasCurrencyChanged;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                // The collector holds each entity once, so repeated changes in one frame send one
                // event with the latest values.
                Analytics.CustomEvent("currency_changed", new Dictionary<string, object>
                {
                    {"from", entity.currencyChanged.fromValue},
                    {"to", entity.currencyChanged.toValue}
                });
            }
        }
    }
}
