using System.Collections.Generic;
using Entitas;
using Zenject;

namespace Zalvevex
{
    /// <summary>
    /// A feature whose systems, nested features included, get their [Inject] members from the container.
    /// </summary>
    public class InjectableFeature : Feature
    {
        readonly List<ISystem> _systems = new List<ISystem>();

        public InjectableFeature(string name) : base(name)
        {
        }

        public InjectableFeature()
        {
        }

        public override Systems Add(ISystem system)
        {
            _systems.Add(system);
            return base.Add(system);
        }

        [Inject]
        void Inject(DiContainer container)
        {
            foreach (var system in _systems)
            {
                container.Inject(system);
            }
        }
    }
}
