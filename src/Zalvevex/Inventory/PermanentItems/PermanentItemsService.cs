/*
 * An item counts as owned when any meta entity's permanent item component holds that same asset,
 * compared with ==.
 */
using System.Linq;
using Zenject;

namespace Zalvevex.Inventory.PermanentItems
{
    public class PermanentItemsService
    {
        [Inject] readonly Contexts _contexts;

        public bool IsItemOwned(PermanentItem item)
        {
            return _contexts.meta.GetGroup(MetaMatcher.PermanentItem).GetEntities().Any(e => e.permanentItem.value == item);
        }
    }
}
