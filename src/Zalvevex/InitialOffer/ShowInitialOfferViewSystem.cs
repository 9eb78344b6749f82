/*
 * Shows every registered initial-offer view for each active offer when an entity gains both offer
 * components or when the game state is set to MainMenu. Execute ignores which entity triggered it
 * and walks the whole active-offer group, so a state change alone shows existing offers again.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex.InitialOffer
{
    public class ShowInitialOfferViewSystem : ReactiveSystem<MetaEntity>
    {
        readonly Contexts _contexts;
        readonly IGroup<UiEntity> _views;
        readonly IGroup<MetaEntity> _offers;

        public ShowInitialOfferViewSystem(Contexts contexts) : base(contexts.meta)
        {
            _contexts = contexts;
            _views = _contexts.ui.GetGroup(UiMatcher.InitialOfferView);
            _offers = _contexts.meta.GetGroup(MetaMatcher.ActiveInitialOffer);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            var totalOffer = context.GetGroup(MetaMatcher.AllOf(MetaMatcher.ActiveInitialOffer,
                MetaMatcher.InitialOfferExpirationTime));

            var state = context.GetGroup(MetaMatcher.GameState);

            return new Collector<MetaEntity>(new[] {totalOffer, state}, new[] {GroupEvent.Added, GroupEvent.Added});
        }

        protected override bool Filter(MetaEntity entity)
        {
            // The reverse of the hide system: that one reacts to states other than MainMenu, and
            // this one only to MainMenu.
            return (entity.hasActiveInitialOffer && entity.hasInitialOfferExpirationTime) ||
                   (entity.hasGameState && entity.gameState.current == GameState.MainMenu);
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            // With no active offer the loop is empty, so a trigger from a state change shows
            // nothing.
            foreach (var offer in _offers)
            {
                ShowViews(offer);
            }
        }

        void ShowViews(MetaEntity entity)
        {
            foreach (var view in _views)
            {
                view.initialOfferView.instance.Show(entity);
            }
        }
    }
}
