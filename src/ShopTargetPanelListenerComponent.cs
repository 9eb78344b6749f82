/*
 * Data-free marker component registered in the Ui context.
 */
using Entitas;

[Ui]
public class ShopTargetPanelListenerComponent : IComponent
{
}
