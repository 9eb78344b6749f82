/*
 * Entitas component holding the outcome of a finished ad: its id, type, status, placement and
 * duration.
 */
using Entitas;
using Zalvevex.Common;

namespace Zalvevex
{
    [Meta]
    public class AdEndDataComponent : IComponent
    {
        public string id;
        public AdProvider.AdType type;
        public AdProvider.AdStatus status;
        public string placement;
        public float duration;
    }
}
