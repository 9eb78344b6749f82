/*
 * An empty Ui flag for in-app item listeners, and a unique Ui holder for the shop panel's
 * GameObject.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Purchases
{
    [Ui]
    public class InAppItemListenerComponent : IComponent
    {
    }
}

namespace Zalvevex.Purchases.UI
{
    [Ui, Unique]
    public class ShopTargetPanelComponent : IComponent
    {
        public GameObject go;
    }
}
