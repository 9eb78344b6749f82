/*
 * Bundles the input systems in run order: create the queue, reset on PreGameplay, queue turns from
 * taps, rotate, move, then flag taps for destruction.
 */
using Entitas;
using Zalvevex.GameInput;

namespace Zalvevex
{
    public class InputSystem : InjectableFeature
    {
        public InputSystem(Contexts contexts)
        {
            Add(new InitQueueSystem(contexts));
            Add(new ResetInputsSystem(contexts));
            Add(new AddDirectionChangeSystem(contexts));
            Add(new RotateOnInputSystem(contexts));
            Add(new SetNewDirectionSystem(contexts));
            Add(new ClearTapSystem(contexts));
        }
    }
}
