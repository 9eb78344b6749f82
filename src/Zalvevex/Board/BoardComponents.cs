/*
 * Entitas components for the board: data-free Ui markers for biome and bonfire views, a unique
 * Core player flag, and Core vectors for position, movement direction, destination and rotation
 * target. MovePlayerSystem steers position and direction toward the destination each frame and
 * removes the destination on arrival.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace Zalvevex.Board
{
    [Ui]
    public class BiomeUnlockedViewComponent : IComponent
    {
    }

    [Ui]
    public class BiomeVisitedViewComponent : IComponent
    {
    }

    [Ui]
    public class BonfireViewComponent : IComponent
    {
    }

    [Core, Unique]
    public class PlayerComponent : IComponent
    {
    }

    [Core]
    public class PositionComponent : IComponent
    {
        public Vector3 value;
    }

    [Core]
    public class MovementDirectionComponent : IComponent
    {
        public Vector3 value;
    }

    /// <summary>
    /// The tile the player is heading for; removed on arrival.
    /// </summary>
    [Core]
    public class MovementDestinationComponent : IComponent
    {
        public Vector3 value;
    }

    [Core]
    public class RotationTargetComponent : IComponent
    {
        public Vector3 value;
    }
}
