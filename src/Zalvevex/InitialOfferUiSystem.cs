/*
 * Bundles the initial-offer show and hide systems into one feature, with show added before hide.
 */
using Entitas;
using Zalvevex.InitialOffer;

namespace Zalvevex
{
    public class InitialOfferUiSystem : InjectableFeature
    {
        public InitialOfferUiSystem(Contexts contexts) : base("Initial offer system")
        {
            Add(new ShowInitialOfferViewSystem(contexts));
            Add(new HideInitialOfferViewSystem(contexts));
        }
    }
}
