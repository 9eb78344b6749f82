using Zalvevex.Inventory.PermanentItems;
using UnityEngine;

namespace Zalvevex.Inventory.Currency
{
    [CreateAssetMenu(menuName = "Inventory/Currency/Config")]
    public class CurrencyConfig : ScriptableObject
    {
        public CoinsMultiplierItem coinsMultiplierItem;

        /// <summary>
        /// If player has <see cref="minCoinsForAdDouble"/> or more, he'll see the XX Coins 2x button.
        /// </summary>
        public int minCoinsForAdDouble;
        public int startingCoinsAmount;
    }
}
