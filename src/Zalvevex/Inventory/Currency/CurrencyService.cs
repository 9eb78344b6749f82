/*
 * Reads and changes the player's coins, which are held in the unique meta currency component.
 * Every change replaces that component with a new SecureInt and writes the new amount to storage.
 * A change that is not silent also creates an entity holding the old and new amounts. Spending
 * checks affordability first and throws NotEnoughMoneyException when the balance is short.
 */
using Zalvevex.Common;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class CurrencyService
    {
        Contexts _contexts;
        [Inject] readonly IStorageService _storageService;

        protected CurrencyService(Contexts contexts)
        {
            _contexts = contexts;
        }

        /// <summary>
        /// An equal amount counts as affordable: 50 coins covers a price of 50.
        /// </summary>
        public bool IsAffordable(int price) => (int) _contexts.meta.currency.value >= price;

        public void SpendCurrency(int price)
        {
            if (IsAffordable(price))
            {
                ChangeCurrency(-price, false);
            }
            else
            {
                throw new NotEnoughMoneyException();
            }
        }

        public void AddCurrency(int value)
        {
            ChangeCurrency(value, false);
        }

        public void AddCurrencySilent(int value)
        {
            ChangeCurrency(value, true);
        }

        public int OwnedSCCurrency()
        {
            return (int) _contexts.meta.currency.value;
        }

        void ChangeCurrency(int value, bool silent)
        {
            int newValue = (int) _contexts.meta.currency.value + value;
            if (!silent)
            {
                // Created before the replace, so the old value can still be read from the
                // component.
                _contexts.meta.CreateEntity().AddCurrencyChanged((int) _contexts.meta.currency.value, newValue);
            }

            _contexts.meta.ReplaceCurrency(new SecureInt(newValue));
            _storageService.SetInt("tbs.meta.currency", newValue);
        }
    }

    public class NotEnoughMoneyException : System.Exception
    {
        public override string ToString()
        {
            return "Not enough money!";
        }
    }
}
