/*
 * An empty ScriptableObject base for item assets; it holds no data of its own.
 */
using UnityEngine;

namespace Zalvevex.Inventory.PermanentItems
{
    public class PermanentItem : ScriptableObject
    {
    }
}
