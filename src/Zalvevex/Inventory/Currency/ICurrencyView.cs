/*
 * Contracts for balance displays and balance-change listeners, plus an empty animation service
 * class.
 */
namespace Zalvevex.Inventory.Currency
{
    public interface ICurrencyView
    {
        void ShowCurrency(int value);
    }

    public interface ICurrencyChangedListener
    {
        void OnCurrencyChanged(int fromValue, int toValue);
    }

    public class AnimateCurrencyGainedService
    {
    }
}
