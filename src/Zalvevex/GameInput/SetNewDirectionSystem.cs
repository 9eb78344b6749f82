/*
 * Each time the player's movement destination is removed, picks the next direction, then sets both
 * the rotation target and a new destination on the adjacent board tile. A pending turn at the
 * front of the queue is used when one exists; otherwise the current movement direction is kept.
 * The front entry is removed afterwards.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Board;
using UnityEngine;
using Zenject;

namespace Zalvevex.GameInput
{
public class SetNewDirectionSystem : ReactiveSystem<CoreEntity>
{
    readonly Contexts _contexts;
    [Inject] readonly BoardService _boardService;
 

public SetNewDirectionSystem(Contexts contexts) : base(contexts.core)
{
    _contexts = contexts;
}


    protected override ICollector<CoreEntity> GetTrigger(IContext<CoreEntity> context)
    {
        return context.CreateCollector(
            CoreMatcher
                .AllOf(CoreMatcher.Player, CoreMatcher.MovementDestination)
                .Removed()
        );
    }

    protected override bool Filter(CoreEntity entity)
    {
        // The trigger also fires when the Player component goes away, so the filter keeps only a
        // living player with no destination.
        return entity.isPlayer && !entity.hasKilled && !entity.hasMovementDestination;
    }

    protected override void Execute(List<CoreEntity> entities)
    {
        SetNewDestination();
        // The order matters: consuming first would drop the pending turn before it is used. The
        // replace inside then makes the rotation system aim at the new front entry.
        ConsumeInputRequest();
    }

    void SetNewDestination()
    {
        var playerEntity = _contexts.core.playerEntity;
        var newDirection = GetNewDirection(playerEntity);
        var nextPosition = _boardService.GetAdjentTilePosition(playerEntity.position.value, newDirection);

        playerEntity.ReplaceRotationTarget(newDirection);
        playerEntity.ReplaceMovementDestination(nextPosition);
    }

    void ConsumeInputRequest()
    {
        var queue = _contexts.requests.directionChangeQueue.value;
        if (queue.Count > 0)
        {
            queue.RemoveFirst();
            _contexts.requests.ReplaceDirectionChangeQueue(queue);            
        }
    }

    protected Vector3 GetNewDirection(CoreEntity playerEntity)
    {
        var queue = _contexts.requests.directionChangeQueue.value;

        if (queue.Count == 0)
        {
            return playerEntity.movementDirection.value;
        }

        return queue.First.Value;
    }
}
}
