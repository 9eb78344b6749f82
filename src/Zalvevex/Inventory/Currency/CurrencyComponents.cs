using Entitas;
using Entitas.CodeGeneration.Attributes;
using Zalvevex.Common;

namespace Zalvevex.Inventory.Currency
{
    /// <summary>
    /// Multiplies coins earned; the multiplier item's effect is applied to it.
    /// </summary>
    [Meta, Unique]
    public class CoinsMultiplierComponent : IComponent
    {
        public float value;
    }

    /// <summary>
    /// Event entity that records the old and new balance.
    /// </summary>
    [Meta]
    public class CurrencyChangedComponent : IComponent
    {
        public int fromValue;
        public int toValue;
    }

    [Meta]
    public class CurrencyChangedListenerComponent : IComponent
    {
        public ICurrencyChangedListener listener;
    }

    [Meta, Unique]
    public class CurrencyComponent : IComponent
    {
        /// <summary>
        /// Balance held as SecureInt; reads cast it to int.
        /// </summary>
        public SecureInt value;
    }

    [Core]
    public class CurrencyViewComponent : IComponent
    {
        public ICurrencyView instance;
    }

    [Meta, Unique]
    public class TimeLeftToFreeCoinsComponent : IComponent
    {
        public float value;
    }

    /// <summary>
    /// Coins collected in the round, on the round entity.
    /// </summary>
    [Meta]
    public class CurrencyCollectedComponent : IComponent
    {
        public int value;
    }

    /// <summary>
    /// Request for coins earned; the coin multiplier is applied when it is handled.
    /// </summary>
    [Meta]
    public class ChangeCurrencyComponent : IComponent
    {
        public int value;
    }
}
