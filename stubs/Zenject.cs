// Small working replacement for the Zenject DI container (bindings, singletons, field and method injection, scene context); not the published library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Zenject
{
    /// <summary>
    /// Resolves contracts from a dictionary of bindings. Each type is built through its widest
    /// constructor, then its [Inject] fields are filled and its [Inject] methods called, base class
    /// first. SceneContext.Awake runs the installers, resolves NonLazy bindings, then injects the
    /// scene's other MonoBehaviours.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property)]
    public class InjectAttribute : Attribute { }

    public class ZenjectException : Exception
    {
        public ZenjectException(string message) : base(message) { }
    }

    public class ConcreteBinder
    {
        internal Type concreteType;
        internal bool single;
        internal bool nonLazy;
        internal object instance;

        public ConcreteBinder To<TConcrete>() { concreteType = typeof(TConcrete); return this; }
        public ConcreteBinder AsSingle() { single = true; return this; }
        public void NonLazy() { nonLazy = true; }
    }

    public class DiContainer
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        readonly Dictionary<Type, ConcreteBinder> _bindings = new Dictionary<Type, ConcreteBinder>();

        public ConcreteBinder Bind<TContract>()
        {
            var binder = new ConcreteBinder { concreteType = typeof(TContract) };
            // A repeated Bind replaces the earlier binding here, whereas Zenject keeps both and a
            // plain Resolve then throws for multiple matches.
            _bindings[typeof(TContract)] = binder;
            return binder;
        }

        public void BindInstance<TContract>(TContract instance)
        {
            _bindings[typeof(TContract)] = new ConcreteBinder { concreteType = typeof(TContract), single = true, instance = instance };
        }

        public TContract Resolve<TContract>() => (TContract)Resolve(typeof(TContract));

        object Resolve(Type type)
        {
            if (type == typeof(DiContainer)) return this;
            if (!_bindings.TryGetValue(type, out var binder))
            {
                throw new ZenjectException("Unable to resolve '" + type + "'.");
            }
            if (binder.instance != null) return binder.instance;
            var instance = Instantiate(binder.concreteType);
            if (binder.single) binder.instance = instance;
            return instance;
        }

        object Instantiate(Type type)
        {
            var constructor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (type.IsAbstract || constructor == null) throw new ZenjectException("Unable to instantiate '" + type + "'.");
            var instance = constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
            Inject(instance);
            return instance;
        }

        /// <summary>
        /// [Inject] properties are ignored here, though Zenject fills them.
        /// </summary>
        public void Inject(object injectable)
        {
            var types = new List<Type>();
            for (var type = injectable.GetType(); type != null; type = type.BaseType) types.Insert(0, type);
            foreach (var type in types)
            {
                foreach (var field in type.GetFields(Members).Where(f => f.IsDefined(typeof(InjectAttribute))))
                {
                    field.SetValue(injectable, Resolve(field.FieldType));
                }
            }
            foreach (var type in types)
            {
                foreach (var method in type.GetMethods(Members).Where(m => m.IsDefined(typeof(InjectAttribute))))
                {
                    method.Invoke(injectable, method.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
                }
            }
        }

        internal void ResolveNonLazy()
        {
            foreach (var pair in _bindings.Where(b => b.Value.nonLazy).ToArray()) Resolve(pair.Key);
        }
    }

    public abstract class MonoInstaller : MonoBehaviour
    {
        [Inject] DiContainer _container;
        protected DiContainer Container => _container;
        public abstract void InstallBindings();
    }

    public abstract class ScriptableObjectInstaller : ScriptableObject
    {
        [Inject] DiContainer _container;
        protected DiContainer Container => _container;
        public abstract void InstallBindings();
    }

    public class SceneContext : MonoBehaviour
    {
        public List<MonoInstaller> Installers = new List<MonoInstaller>();
        public List<ScriptableObjectInstaller> ScriptableObjectInstallers = new List<ScriptableObjectInstaller>();
        public DiContainer Container { get; private set; }

        void Awake()
        {
            Container = new DiContainer();
            foreach (var installer in Installers) { Container.Inject(installer); installer.InstallBindings(); }
            foreach (var installer in ScriptableObjectInstallers) { Container.Inject(installer); installer.InstallBindings(); }
            Container.ResolveNonLazy();
            foreach (var behaviour in FindObjectsOfType<MonoBehaviour>(true).Where(b => b != this && !(b is MonoInstaller)))
            {
                Container.Inject(behaviour);
            }
        }
    }
}
