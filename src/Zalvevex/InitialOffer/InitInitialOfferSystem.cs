/*
 * On entering MainMenu, creates the initial-offer meta entity, but only when none exists yet, the
 * offer's in-app currency has not been bought and storage still marks the offer available. On
 * first setup it works out an expiration time from a duration that can be set remotely and stores
 * it; later runs reuse the stored time. An unexpired offer gets an entity holding the shop item
 * and the expiration, plus a not-yet-shown flag on first setup. An expired offer is marked
 * unavailable in storage instead.
 */
using Entitas;
using System;
using Zalvevex.Common;
using Zalvevex.Purchases;
using UnityEngine;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitInitialOfferSystem : EnterGameStateSystem
    {
        [Inject] readonly InitialOfferShopItem _initialItem;
        [Inject] readonly IStorageService _storage;
        [Inject] readonly InAppService _inAppService;
        readonly IGroup<MetaEntity> _initialOffers;
        private string _initialOfferDurationKey = "initialOfferMinutesDuration";

        public InitInitialOfferSystem(Contexts contexts) : base(contexts, GameState.MainMenu)
        {
            _contexts = contexts;
            _initialOffers = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }

        protected override void OnEnter(GameState previous)
        {
            InitInitialOffer();
        }

        private void InitInitialOffer()
        {
            // An existing active-offer entity stops this, so repeated visits to MainMenu do not
            // create duplicates.
            if (_initialOffers.count > 0)
            {
                return;
            }

            var currency = (InAppCurrency) _initialItem.price.currency;
            var isIAPBought = _inAppService.IsBought(currency);

            if (isIAPBought)
            {
                return;
            }

            var available = _storage.GetBool("tbs.meta.initialOfferAvailable", true) &&
                            _initialItem.IsAvailable();

            var rawExpiration = _storage.GetLong("tbs.meta.initialExpirationDate", -1);

            if (available)
            {
                // -1 is the default returned when no expiration has been stored, so it marks the
                // first setup.
                var needsReminder = rawExpiration == -1;

                if (needsReminder)
                {
                    // Duration in minutes, falling back to the item's durationMinutes; for
                    // example, 60 puts the expiration one hour after the current unbiased time.
                    var dateDuration = UnityEngine.RemoteSettings.GetFloat(_initialOfferDurationKey, _initialItem.durationMinutes);
                    var startTime = UnbiasedTime.Instance.Now();
                    var expirationTime = startTime.AddMinutes(dateDuration);

                    // ToBinary keeps the DateTime kind, so FromBinary below restores the same
                    // value.
                    rawExpiration = expirationTime.ToBinary();
                    _storage.SetLong("tbs.meta.initialExpirationDate", rawExpiration);
                }

                var expirationDate = DateTime.FromBinary(rawExpiration);

                if (expirationDate > UnbiasedTime.Instance.Now())
                {
                    var offer = _contexts.meta.CreateEntity();
                    offer.AddActiveInitialOffer(_initialItem);
                    offer.AddInitialOfferExpirationTime(expirationDate);

                    if (needsReminder)
                    {
                        // Only a newly started offer gets HasBeenShown(false), which the reminder
                        // view uses to open its popup once.
                        offer.AddHasBeenShown(false);
                    }
                }
                else
                {
                    _storage.SetBool("tbs.meta.initialOfferAvailable", false);
                }
            }
        }
    }
}
