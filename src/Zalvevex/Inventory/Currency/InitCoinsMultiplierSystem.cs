/*
 * At initialization, sets the unique meta coins multiplier to 1; ChangeCurrencySystem multiplies
 * each request by this value.
 */
using Entitas;

namespace Zalvevex.Inventory.Currency
{
    public class InitCoinsMultiplierSystem : IInitializeSystem
    {
        readonly Contexts _contexts;

        public InitCoinsMultiplierSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.meta.ReplaceCoinsMultiplier(1f);
        }
    }
}
