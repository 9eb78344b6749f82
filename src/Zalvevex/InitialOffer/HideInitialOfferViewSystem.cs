/*
 * Hides every registered initial-offer view when an active offer entity gains the Destroy
 * component, or when the game state is set to anything other than MainMenu.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.InitialOffer
{
    public class HideInitialOfferViewSystem : ReactiveSystem<MetaEntity>
    {
        readonly Contexts _contexts;
        IGroup<UiEntity> _views;

        public HideInitialOfferViewSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _views = _contexts.ui.GetGroup(UiMatcher.InitialOfferView);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            var deactive = context.GetGroup(MetaMatcher.AllOf(MetaMatcher.ActiveInitialOffer, MetaMatcher.Destroy));
            var state = context.GetGroup(MetaMatcher.GameState);

            // Both groups fire on Added only; the AllOf group gains an offer entity once Destroy
            // is added to it.
            return new Collector<MetaEntity>(new[] {deactive, state}, new[] {GroupEvent.Added, GroupEvent.Added});
        }

        protected override bool Filter(MetaEntity entity)
        {
            return (entity.hasActiveInitialOffer && entity.hasInitialOfferExpirationTime) ||
                   (entity.hasGameState && entity.gameState.current != GameState.MainMenu);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            HideViews();
        }

        void HideViews()
        {
            foreach (var view in _views)
            {
                // Hide is called on every view whatever entity triggered the system, so all views
                // close together.
                view.initialOfferView.instance.Hide();
            }
        }
    }
}
