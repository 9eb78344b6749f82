/*
 * Shows the initial offer for a meta entity, or hides it.
 */
namespace Zalvevex.InitialOffer
{
    public interface IInitialOfferView
    {
        void Show(MetaEntity entity);
        void Hide();
    }
}
