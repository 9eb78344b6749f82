/*
 * Entitas component recording which ad type is starting to show.
 */
using Entitas;
using Zalvevex.Common;

namespace Zalvevex
{
    [Meta]
    public class AdStartComponent : IComponent
    {
        public AdProvider.AdType adType;
    }
}
