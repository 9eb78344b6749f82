/*
 * Whenever the unique direction-change queue component is added or replaced, points the player's
 * rotation target at the first entry in the queue, so the player turns toward the next pending
 * direction as soon as it is queued.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class RotateOnInputSystem : ReactiveSystem<RequestsEntity>
    {
        readonly Contexts _contexts;

        public RotateOnInputSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.DirectionChangeQueue);
        }

        protected override bool Filter(RequestsEntity entity)
        {
            return entity.hasDirectionChangeQueue;
        }

        protected override void Execute(List<RequestsEntity> entities)
        {
            // The queue is unique, so the batch holds the one entity that carries it.
            var directionChangeQueue = entities[0].directionChangeQueue.value;
            // An empty queue, as after a reset or after the last turn is consumed, leaves the
            // current rotation target as it was.
            if (directionChangeQueue.Count < 1)
            {
                return;
            }

            var playerEntity = _contexts.core.playerEntity;
            playerEntity.ReplaceRotationTarget(directionChangeQueue.First.Value);
        }
    }
}
