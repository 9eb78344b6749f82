/*
 * Forwards each collected CurrencyChanged to every meta entity holding a CurrencyChangedListener,
 * passing the old and new balances.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class NotifyCurrencyChangedListenersSystem : ReactiveSystem<MetaEntity>
    {
        readonly IGroup<MetaEntity> _listeners;

        public NotifyCurrencyChangedListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            // The group updates live, so listeners added later are included without rebuilding it.
            _listeners = contexts.meta.GetGroup(MetaMatcher.CurrencyChangedListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.CurrencyChanged);
        }

        protected override bool Filter(MetaEntity entity) => entity.hasCurrencyChanged;

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Each listener is called once per changed entity, so two changed entities produce
                // two calls to every listener.
                foreach (var listener in _listeners)
                {
                    listener.currencyChangedListener.listener.OnCurrencyChanged(entity.currencyChanged.fromValue, entity.currencyChanged.toValue);
                }
            }
        }
    }
}
