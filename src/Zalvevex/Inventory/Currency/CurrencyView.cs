/*
 * Balance label. On injection it registers itself on a new core entity as CurrencyView, so systems
 * can reach ShowCurrency.
 */
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class CurrencyView : MonoBehaviour, ICurrencyView
    {
        public Text text;

        [Inject] readonly Contexts _contexts;

        [Inject]
        void Inject()
        {
            _contexts.core.CreateEntity().AddCurrencyView(this);
        }

        public void ShowCurrency(int value)
        {
            text.text = value.ToString();
        }
    }
}
