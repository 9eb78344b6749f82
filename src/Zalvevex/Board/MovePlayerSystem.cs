using Entitas;
using UnityEngine;

namespace Zalvevex.Board
{
    /// <summary>
    /// Moves the player toward its destination; on arrival the destination is removed, so that
    /// SetNewDirectionSystem picks the next tile.
    /// </summary>
    public class MovePlayerSystem : IExecuteSystem
    {
        /// <summary>
        /// Tiles per second.
        /// </summary>
        const float speed = 1f;
        readonly Contexts _contexts;

        public MovePlayerSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Execute()
        {
            var player = _contexts.core.playerEntity;
            if (player == null || !player.hasMovementDestination)
            {
                return;
            }

            var destination = player.movementDestination.value;
            player.ReplaceMovementDirection((destination - player.position.value).normalized);
            player.ReplacePosition(Vector3.MoveTowards(player.position.value, destination, speed * Time.deltaTime));

            if (player.position.value == destination)
            {
                player.RemoveMovementDestination();
            }
        }
    }
}
