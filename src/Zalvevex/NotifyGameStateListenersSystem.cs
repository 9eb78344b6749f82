/*
 * Relays meta game state changes to every entity that holds a game state listener, calling each
 * listener once per changed entity with that entity's previous and current states.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex
{
    /// <summary>
    /// Tells every game state listener about each state change.
    /// </summary>
    public class NotifyGameStateListenersSystem : ReactiveSystem<MetaEntity>
    {
        readonly IGroup<MetaEntity> _listeners;

        public NotifyGameStateListenersSystem(Contexts contexts) : base(contexts.meta)
        {
            _listeners = contexts.meta.GetGroup(MetaMatcher.GameStateListener);
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.GameState);
        }

        protected override bool Filter(MetaEntity entity) => entity.hasGameState;

        protected override void Execute(List<MetaEntity> entities)
        {
            // An entity whose state is replaced twice before this runs is collected only once, so
            // listeners get only the values the component holds now and never see the states in
            // between.
            foreach (var entity in entities)
            {
                foreach (var listener in _listeners)
                {
                    listener.gameStateListener.value.StateChanged(entity.gameState.previous, entity.gameState.current);
                }
            }
        }
    }
}
