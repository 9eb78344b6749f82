/*
 * Whenever ActiveInitialOffer is removed from a meta entity, records in storage that the offer is
 * no longer available and overwrites its stored expiration, so the init system does not create the
 * offer again.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferDeactivateSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] readonly IStorageService _storage;

        public InitialOfferDeactivateSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.ActiveInitialOffer.Removed());
        }

        protected override bool Filter(MetaEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var e in entities)
            {
                _storage.SetBool("tbs.meta.initialOfferAvailable", false);
                // Writing 1 replaces the -1 default, so a later start is not treated as a first
                // setup that needs a new expiration.
                _storage.SetLong("tbs.meta.initialExpirationDate", 1);
            }
        }
    }
}
