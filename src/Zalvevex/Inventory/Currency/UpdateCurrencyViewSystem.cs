/*
 * Pushes the meta currency total to every core currency view whenever a meta entity's currency
 * component is added or replaced.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class UpdateCurrencyViewSystem : ReactiveSystem<MetaEntity>
    {
        readonly Contexts _contexts;
        readonly IGroup<CoreEntity> _views;

        public UpdateCurrencyViewSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _views = contexts.core.GetGroup(CoreMatcher.CurrencyView);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.Currency);
        }

        protected override bool Filter(MetaEntity entity) => entity.hasCurrency;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var view in _views)
            {
                // Reads the total from the context rather than from the collected entities, so
                // several changes in one frame still give each view one call.
                view.currencyView.instance.ShowCurrency((int) _contexts.meta.currency.value);
            }
        }
    }
}
