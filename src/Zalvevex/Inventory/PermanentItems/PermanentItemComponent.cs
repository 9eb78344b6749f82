using Entitas;

namespace Zalvevex.Inventory.PermanentItems
{
    /// <summary>
    /// One entity per owned permanent item.
    /// </summary>
    [Meta]
    public class PermanentItemComponent : IComponent
    {
        public PermanentItem value;
    }
}
