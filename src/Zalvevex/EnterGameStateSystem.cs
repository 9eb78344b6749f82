/*
 * Base for systems that react when the meta game state switches to a chosen state. The collector
 * picks up each add or replace of GameState, and Filter keeps entities whose current state
 * matches. Subclasses receive the previous state in OnEnter.
 */
using System.Collections.Generic;
using Entitas;

namespace Zalvevex
{
    /// <summary>
    /// Calls OnEnter with the previous state each time the game state becomes this system's state.
    /// </summary>
    public abstract class EnterGameStateSystem : ReactiveSystem<MetaEntity>
    {
        protected Contexts _contexts;
        readonly GameState _state;

        protected EnterGameStateSystem(Contexts contexts, GameState state) : base(contexts.meta)
        {
            _contexts = contexts;
            _state = state;
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(MetaMatcher.GameState);
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Rechecks hasGameState because the entity may have lost the component between
            // collection and Execute.
            return entity.hasGameState && entity.gameState.current == _state;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var entity in entities)
            {
                OnEnter(entity.gameState.previous);
            }
        }

        protected abstract void OnEnter(GameState previous);
    }
}
