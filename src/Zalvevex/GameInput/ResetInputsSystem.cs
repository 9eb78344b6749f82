/*
 * On entering PreGameplay, flags every pending tap entity for destruction and empties the
 * direction-change queue, so no tap or turn from an earlier round carries over.
 */
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class ResetInputsSystem : EnterGameStateSystem
    {
        readonly IGroup<RequestsEntity> _inputs;

        public ResetInputsSystem(Contexts contexts) : base(contexts, GameState.PreGameplay)
        {
            _inputs = contexts.requests.GetGroup(RequestsMatcher.TapInput);
            _contexts = contexts;
        }

        protected override void OnEnter(GameState previous)
        {
            RemoveTaps();
            ClearQueue();
        }

        void RemoveTaps()
        {
            foreach (var input in _inputs)
            {
                input.flagDestroy = true;
            }
        }

        void ClearQueue()
        {
            var directionChangeQueue = _contexts.requests.directionChangeQueue.value;
            directionChangeQueue.Clear();
            // Replacing the component with the cleared list notifies watchers, and the rotation
            // system then finds an empty queue and does nothing.
            _contexts.requests.ReplaceDirectionChangeQueue(directionChangeQueue);
        }
    }
}
