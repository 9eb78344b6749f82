/*
 * Turns each batch of tap requests into at most one queued turn. A turn is queued only while the
 * queue in the requests context holds fewer than two directions and the player has no killed
 * component. The appended direction alternates between right and forward. The first entry is
 * chosen against the player's current movement direction, and each later entry flips the last one
 * queued. Replacing the unique queue component afterwards lets reactive systems that watch it,
 * such as the rotation system, run.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class AddDirectionChangeSystem : ReactiveSystem<RequestsEntity>
    {
        /// <summary>
        /// Caps pending turns at two; taps that arrive while two are pending are dropped.
        /// </summary>
        const int bufferSize = 2; 
        readonly Contexts _contexts;

        public AddDirectionChangeSystem(Contexts contexts) : base(contexts.requests)
        {
            _contexts = contexts;
        }

        protected override ICollector<RequestsEntity> GetTrigger(IContext<RequestsEntity> context)
        {
            return context.CreateCollector(RequestsMatcher.TapInput);
        }

        protected override bool Filter(RequestsEntity entity) => entity.isTapInput;

        protected override void Execute(List<RequestsEntity> entities)
        {
            if (IsBufferFull() || IsPlayerDead())
            {
                return;
            }

            EnqueueDirectionChange();
        }

        bool IsPlayerDead() => _contexts.core.playerEntity.hasKilled;

        bool IsBufferFull() => _contexts.requests.directionChangeQueue.value.Count >= bufferSize;

        void EnqueueDirectionChange()
        {
            var queue = GetNextDirection();
            var directionChangeQueue = _contexts.requests.directionChangeQueue.value;
            directionChangeQueue.AddLast(queue);
            // The list is changed in place, so this replace is what notifies collectors that the
            // queue changed.
            _contexts.requests.ReplaceDirectionChangeQueue(directionChangeQueue);
            
        }

        Vector3 GetNextDirection()
        {
            var directionChangeQueue = _contexts.requests.directionChangeQueue.value;
            if (directionChangeQueue.Count == 0)
            {
                return PerpendicularToPlayer();
            }

            return PerpendicularToLast(directionChangeQueue);
        }

        Vector3 PerpendicularToPlayer()
        {
            var player = _contexts.core.playerEntity;
            // Example: moving forward gives a dot of 1, which is above 0.5, so the turn is right;
            // moving right gives 0, so the turn is forward.
            return Vector3.Dot(player.movementDirection.value, Vector3.forward) > 0.5f ? Vector3.right : Vector3.forward;
        }

        static Vector3 PerpendicularToLast(LinkedList<Vector3> queue)
        {
            // With [right] queued the next entry is forward; with [forward] it is right.
            return queue.Last.Value == Vector3.right ? Vector3.forward : Vector3.right;
        }
    }
}
