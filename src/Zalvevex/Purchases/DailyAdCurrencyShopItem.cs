using UnityEngine;

namespace Zalvevex.Purchases
{
    public class DailyAdCurrencyShopItem : ScriptableObject
    {
        /// <summary>
        /// The ad reward can be claimed once a day.
        /// </summary>
        public bool IsAdAvailable() => PlayerPrefs.GetString("tbs.shop.dailyAdClaimedDate") != UnbiasedTime.Instance.Now().ToString("yyyy-MM-dd");
    }
}
