/*
 * At startup, sets the unique direction-change queue to an empty linked list, because the input
 * systems read the queue's value without checking that it exists.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace Zalvevex.GameInput
{
    public class InitQueueSystem : IInitializeSystem
    {
        readonly Contexts _contexts;

        public InitQueueSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.requests.SetDirectionChangeQueue(new LinkedList<Vector3>());
        }
    }
}
