// Small working replacement for the Entitas ECS (entities, groups, collectors, reactive systems); not the published library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IComponent { }
    public interface IAERC { }
    public sealed class UnsafeAERC : IAERC { }
    public interface ISystem { }
    public interface IInitializeSystem : ISystem { void Initialize(); }
    public interface IExecuteSystem : ISystem { void Execute(); }
    public interface ICleanupSystem : ISystem { void Cleanup(); }
    public enum GroupEvent { Added, Removed }

    public class EntitasException : Exception
    {
        public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message) { }
    }

    public class ContextInfo
    {
        public readonly string name;
        public readonly string[] componentNames;
        public readonly Type[] componentTypes;

        public ContextInfo(string name, string[] componentNames, Type[] componentTypes)
        {
            this.name = name;
            this.componentNames = componentNames;
            this.componentTypes = componentTypes;
        }
    }

    public interface IEntity
    {
        bool HasComponent(int index);
    }

    public class Entity : IEntity
    {
        IComponent[] _components;
        Action<Entity, int, bool> _changed;
        Action<Entity> _destroyed;
        bool isEnabled;

        internal void Initialize(int totalComponents, Action<Entity, int, bool> changed, Action<Entity> destroyed)
        {
            _components = new IComponent[totalComponents];
            _changed = changed;
            _destroyed = destroyed;
            isEnabled = true;
        }

        /// <summary>
        /// Always makes a new instance, while the library reuses instances from a per-index
        /// component pool.
        /// </summary>
        public T CreateComponent<T>(int index) where T : IComponent, new() => new T();
        public bool HasComponent(int index) => _components[index] != null;
        public IComponent GetComponent(int index) => _components[index];

        public void AddComponent(int index, IComponent component)
        {
            // The entity prints as its type name here, while the library's entity text shows its
            // creation index and components.
            if (!isEnabled) throw new EntitasException("Cannot add component to " + this + "!", "The entity was already destroyed.");
            if (HasComponent(index)) throw new EntitasException("Cannot add component at index " + index + " to " + this + "!", "The entity already has it; use Replace.");
            _components[index] = component;
            _changed(this, index, false);
        }

        public void ReplaceComponent(int index, IComponent component)
        {
            if (!HasComponent(index))
            {
                AddComponent(index, component);
                return;
            }
            _components[index] = component;
            _changed(this, index, true);
        }

        public void RemoveComponent(int index)
        {
            if (!HasComponent(index)) throw new EntitasException("Cannot remove component at index " + index + " from " + this + "!", "The entity does not have it.");
            _components[index] = null;
            _changed(this, index, false);
        }

        /// <summary>
        /// A second Destroy passes silently here, while the library throws for an entity that is no
        /// longer enabled; destroyed entities are also not pooled for reuse.
        /// </summary>
        public void Destroy()
        {
            for (int i = 0; i < _components.Length; i++)
            {
                if (_components[i] != null) RemoveComponent(i);
            }
            isEnabled = false;
            _destroyed(this);
        }
    }

    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    /// <summary>
    /// Only AllOf and NoneOf are offered here; the library also has AnyOf.
    /// </summary>
    public class Matcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] _allOf = new int[0];
        int[] _noneOf = new int[0];
        public int[] indices => _allOf.Concat(_noneOf).ToArray();

        public static Matcher<TEntity> AllOf(params int[] indices) => new Matcher<TEntity> { _allOf = indices.Distinct().OrderBy(i => i).ToArray() };
        public static Matcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers) => AllOf(matchers.SelectMany(m => m.indices).ToArray());

        public Matcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity> { _allOf = _allOf, _noneOf = matchers.SelectMany(m => m.indices).Distinct().OrderBy(i => i).ToArray() };
        }

        public bool Matches(TEntity entity) => _allOf.All(entity.HasComponent) && !_noneOf.Any(entity.HasComponent);
        public override bool Equals(object obj) => obj is Matcher<TEntity> m && m._allOf.SequenceEqual(_allOf) && m._noneOf.SequenceEqual(_noneOf);
        public override int GetHashCode() => string.Join(",", _allOf).GetHashCode() ^ string.Join(",", _noneOf).GetHashCode() * 31;
    }

    public interface IGroup<TEntity> : IEnumerable<TEntity> where TEntity : class, IEntity
    {
        int count { get; }
        event Action<TEntity> OnEntityAdded;
        event Action<TEntity> OnEntityRemoved;
        TEntity[] GetEntities();
        TEntity GetSingleEntity();
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : class, IEntity
    {
        readonly List<TEntity> _entities = new List<TEntity>();
        internal readonly IMatcher<TEntity> matcher;
        public event Action<TEntity> OnEntityAdded;
        public event Action<TEntity> OnEntityRemoved;
        public int count => _entities.Count;

        public Group(IMatcher<TEntity> matcher)
        {
            this.matcher = matcher;
        }

        internal void Handle(TEntity entity, bool replaced)
        {
            bool contains = _entities.Contains(entity);
            bool matches = matcher.Matches(entity);
            if (matches && !contains)
            {
                _entities.Add(entity);
                OnEntityAdded?.Invoke(entity);
            }
            else if (!matches && contains)
            {
                _entities.Remove(entity);
                OnEntityRemoved?.Invoke(entity);
            }
            else if (matches && replaced)
            {
                // A replace raises removed and then added, as in the library, but this stub has no
                // OnEntityUpdated event.
                OnEntityRemoved?.Invoke(entity);
                OnEntityAdded?.Invoke(entity);
            }
        }

        public TEntity[] GetEntities() => _entities.ToArray();

        public TEntity GetSingleEntity()
        {
            if (_entities.Count > 1) throw new EntitasException("Cannot get the single entity from a group with " + _entities.Count + " entities!", "The group must hold at most one entity.");
            return _entities.FirstOrDefault();
        }

        /// <summary>
        /// Enumerates a copy, so components may change during a loop; the library walks its set
        /// directly, where such a change can throw.
        /// </summary>
        public IEnumerator<TEntity> GetEnumerator() => ((IEnumerable<TEntity>)GetEntities()).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IContext<TEntity> where TEntity : class, IEntity
    {
        TEntity CreateEntity();
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity, new()
    {
        readonly int _totalComponents;
        readonly ContextInfo _contextInfo;
        readonly List<TEntity> _entities = new List<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly List<Group<TEntity>>[] _groupsForIndex;

        /// <summary>
        /// startCreationIndex and aercFactory are ignored, so entities get no creation index and no
        /// retain counting, unlike the library's context.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory)
        {
            _totalComponents = totalComponents;
            _contextInfo = contextInfo;
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
        }

        public TEntity CreateEntity()
        {
            var entity = new TEntity();
            entity.Initialize(_totalComponents, OnComponentChanged, e => _entities.Remove((TEntity)e));
            _entities.Add(entity);
            return entity;
        }

        void OnComponentChanged(Entity entity, int index, bool replaced)
        {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            foreach (var group in groups.ToArray())
            {
                group.Handle((TEntity)entity, replaced);
            }
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher)
        {
            if (_groups.TryGetValue(matcher, out var group)) return group;
            group = new Group<TEntity>(matcher);
            foreach (var entity in _entities)
            {
                group.Handle(entity, false);
            }
            _groups[matcher] = group;
            foreach (var index in matcher.indices)
            {
                (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
            }
            return group;
        }

        public override string ToString() => _contextInfo.name;
    }

    public class TriggerOnEvent<TEntity> where TEntity : class, IEntity
    {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent)
        {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public interface ICollector<TEntity> where TEntity : class, IEntity
    {
        int count { get; }
        IEnumerable<TEntity> collectedEntities { get; }
        void ClearCollectedEntities();
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : class, IEntity
    {
        readonly List<TEntity> _collected = new List<TEntity>();
        public int count => _collected.Count;
        public IEnumerable<TEntity> collectedEntities => _collected;

        /// <summary>
        /// Subscribes at once and stays active, while the library's collector can be deactivated
        /// and activated again.
        /// </summary>
        public Collector(IGroup<TEntity>[] groups, GroupEvent[] groupEvents)
        {
            for (int i = 0; i < groups.Length; i++)
            {
                if (groupEvents[i] == GroupEvent.Added) groups[i].OnEntityAdded += Collect;
                else groups[i].OnEntityRemoved += Collect;
            }
        }

        void Collect(TEntity entity)
        {
            if (!_collected.Contains(entity)) _collected.Add(entity);
        }

        public void ClearCollectedEntities() => _collected.Clear();
    }

    public static class EntitasExtensions
    {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity => new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : class, IEntity => new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : class, IEntity => context.CreateCollector(matcher.Added());

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : class, IEntity
        {
            return new Collector<TEntity>(triggers.Select(t => context.GetGroup(t.matcher)).ToArray(), triggers.Select(t => t.groupEvent).ToArray());
        }
    }

    public abstract class ReactiveSystem<TEntity> : IExecuteSystem where TEntity : class, IEntity
    {
        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected ReactiveSystem(IContext<TEntity> context)
        {
            _collector = GetTrigger(context);
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Execute()
        {
            if (_collector.count == 0) return;
            _buffer.AddRange(_collector.collectedEntities.Where(Filter));
            _collector.ClearCollectedEntities();
            if (_buffer.Count == 0) return;
            try
            {
                Execute(_buffer);
            }
            finally
            {
                _buffer.Clear();
            }
        }
    }

    /// <summary>
    /// Lacks the library's TearDown and the calls that activate, deactivate or clear reactive
    /// systems.
    /// </summary>
    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem
    {
        readonly List<ISystem> _systems = new List<ISystem>();

        public virtual Systems Add(ISystem system)
        {
            _systems.Add(system);
            return this;
        }

        public void Initialize() { foreach (var s in _systems.OfType<IInitializeSystem>()) s.Initialize(); }
        public void Execute() { foreach (var s in _systems.OfType<IExecuteSystem>()) s.Execute(); }
        public void Cleanup() { foreach (var s in _systems.OfType<ICleanupSystem>()) s.Cleanup(); }
    }

    public class Feature : Systems
    {
        public Feature(string name) { }
        public Feature() { }
    }
}

namespace Entitas.CodeGeneration.Attributes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ContextAttribute : Attribute
    {
        public readonly string contextName;
        public ContextAttribute(string contextName) { this.contextName = contextName; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UniqueAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class FlagPrefixAttribute : Attribute
    {
        public readonly string prefix;
        public FlagPrefixAttribute(string prefix) { this.prefix = prefix; }
    }
}
