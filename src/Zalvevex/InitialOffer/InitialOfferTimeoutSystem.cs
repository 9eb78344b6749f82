/*
 * Every frame, flags for destruction each active initial-offer entity whose expiration time is at
 * or before the current unbiased time.
 */
using Entitas;
using Zalvevex.Common;
using UnityEngine;
using Zalvevex.Purchases;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferTimeoutSystem : IExecuteSystem
    {
        readonly Contexts _contexts;
        readonly IGroup<MetaEntity> _initialGroup;

        public InitialOfferTimeoutSystem(Contexts contexts)
        {
            _contexts = contexts;
            _initialGroup = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }

        public void Execute()
        {
            var offers = _initialGroup.GetEntities();

            if (offers.Length <= 0)
            {
                return;
            }

            foreach (var offer in offers)
            {
                // Uses <=, so an offer expiring exactly now is flagged.
                if (offer.initialOfferExpirationTime.value <= UnbiasedTime.Instance.Now())
                {
                    offer.flagDestroy = true;
                }
            }
        }
    }
}
