using UnityEngine;

namespace Zalvevex.Purchases
{
    /// <summary>
    /// A price paid in real money, through the store product with this id.
    /// </summary>
    public class InAppCurrency : ScriptableObject
    {
        public string productId;
    }
}
