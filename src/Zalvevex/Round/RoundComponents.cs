using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.Round
{
    [Ui]
    public class DistanceListenerComponent : IComponent
    {
    }

    /// <summary>
    /// Unique flag on the entity of the round being played.
    /// </summary>
    [Meta, Unique]
    public class RoundComponent : IComponent
    {
    }
}
