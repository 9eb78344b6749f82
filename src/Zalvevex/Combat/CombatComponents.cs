/*
 * Ui neutralize-damage marker and a Core Killed component storing a time.
 */
using Entitas;

namespace Zalvevex.Combat
{
    [Ui]
    public class NeutralizeDamageViewComponent : IComponent
    {
    }

    [Core]
    public class KilledComponent : IComponent
    {
        public float time;
    }
}
