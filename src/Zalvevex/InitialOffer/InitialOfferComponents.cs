using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.InitialOffer
{
    /// <summary>
    /// Unique flag that is true while the offer popup window is open.
    /// </summary>
    [Ui, Unique]
    public class InitialOfferPopupOpenComponent : IComponent
    {
    }

    /// <summary>
    /// Holds a view that the show and hide systems drive.
    /// </summary>
    [Ui]
    public class InitialOfferViewComponent : IComponent
    {
        public IInitialOfferView instance;
    }
}
