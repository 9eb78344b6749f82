/*
 * A permanent item asset whose only data is a float multiplier.
 */
namespace Zalvevex.Inventory.PermanentItems
{
    public class CoinsMultiplierItem : PermanentItem
    {
        public float multiplier;
    }
}
