/*
 * Entitas component recording which ad type has become ready to show.
 */
using Entitas;
using Zalvevex.Common;

namespace Zalvevex
{
    [Meta]
    public class AdReadyComponent : IComponent
    {
        public AdProvider.AdType adType;
    }
}
