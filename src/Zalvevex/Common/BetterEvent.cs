using System;
using System.Collections.Generic;

namespace Zalvevex.Common
{
    /// <summary>
    /// A list of parameterless listeners, invoked in the order they were added.
    /// </summary>
    public class BetterEvent
    {
        readonly List<Action> _listeners;

        public BetterEvent(int capacity)
        {
            _listeners = new List<Action>(capacity);
        }

        public void Add(Action listener) => _listeners.Add(listener);

        public void Invoke()
        {
            foreach (var listener in _listeners.ToArray())
            {
                listener();
            }
        }
    }
}
