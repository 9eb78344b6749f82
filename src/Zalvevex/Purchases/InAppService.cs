using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Purchases
{
    public class InAppService
    {
        [Inject] readonly IStorageService _storage;

        /// <summary>
        /// Whether the store recorded the product as bought.
        /// </summary>
        public bool IsBought(InAppCurrency currency) => _storage.GetBool("tbs.iap.bought." + currency.productId);
    }
}
