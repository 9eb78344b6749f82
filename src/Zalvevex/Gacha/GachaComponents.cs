using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Gacha
{
    [Ui]
    public class GachaReadyViewComponent : IComponent
    {
    }

    [Ui]
    public class GachaRewardViewComponent : IComponent
    {
    }
}

namespace Zalvevex.Gacha.Ui
{
    /// <summary>
    /// Unique: at most one Ui entity carries the flag, toggled through isShowGachaWindow.
    /// </summary>
    [Ui, Unique]
    public class ShowGachaWindowComponent : IComponent
    {
    }

    [Ui]
    public class ShowGachaWindowListenerComponent : IComponent
    {
    }
}
