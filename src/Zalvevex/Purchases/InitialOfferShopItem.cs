/*
 * An offer asset with a price in any ScriptableObject currency, a duration in minutes, and a flag
 * that IsAvailable returns unchanged.
 */
using System;
using UnityEngine;

namespace Zalvevex.Purchases
{
    public class InitialOfferShopItem : ScriptableObject
    {
        [Serializable]
        public class Price
        {
            public ScriptableObject currency;
        }

        public Price price = new Price();
        public float durationMinutes;
        public bool available = true;

        public bool IsAvailable() => available;
    }
}
