/*
 * Declares the requests components: a unique linked list of pending turn directions and a flag
 * marking a tap.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.GameInput
{
    [Requests, Unique]
    public class DirectionChangeQueueComponent : IComponent
    {
        public LinkedList<Vector3> value;
    }

    [Requests]
    public class TapInputComponent : IComponent
    {
    }
}
