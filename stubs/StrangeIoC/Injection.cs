// Small replacement for StrangeIoC (injection: [Inject], [PostConstruct], strange.extensions.injector.impl), written from the game's callers.
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>Marks a public get/set property to be filled by the injection binder, optionally under a name (e.g. ContextKeys.CONTEXT_VIEW).</summary>
[AttributeUsage(AttributeTargets.Property, Inherited = true)]
public class InjectAttribute : Attribute
{
    public InjectAttribute()
    {
    }

    public InjectAttribute(object name)
    {
        Name = name;
    }

    public object Name { get; }
}

/// <summary>Marks a public method run after the [Inject] properties are filled.</summary>
[AttributeUsage(AttributeTargets.Method, Inherited = true)]
public class PostConstructAttribute : Attribute
{
}

namespace strange.extensions.injector.impl
{
    public class InjectionBinding
    {
        private Type _implementation;
        private object _value;
        private bool _hasValue;
        private bool _isSingleton;

        internal InjectionBinding(Type key)
        {
            Key = key;
            _implementation = key;
        }

        internal Type Key { get; }

        internal object Name { get; private set; }

        public InjectionBinding To<T>()
        {
            _implementation = typeof(T);
            return this;
        }

        public InjectionBinding ToValue(object value)
        {
            _value = value;
            _hasValue = true;
            return this;
        }

        public InjectionBinding ToSingleton()
        {
            _isSingleton = true;
            return this;
        }

        public InjectionBinding ToName(object name)
        {
            Name = name;
            return this;
        }

        /// <summary>Makes the binding visible to every context.</summary>
        public InjectionBinding CrossContext()
        {
            InjectionBinder.CrossContextBindings.Add(this);
            return this;
        }

        internal object GetInstance(InjectionBinder requester)
        {
            if (_hasValue)
            {
                // A ToValue object comes back exactly as given and is never injected by this stub,
                // whereas StrangeIoC injects a value binding once, on its first use.
                return _value;
            }
            if (!_isSingleton)
            {
                return requester.Create(_implementation);
            }
            _value = Activator.CreateInstance(_implementation);
            _hasValue = true;
            requester.Inject(_value);
            return _value;
        }
    }

    public class InjectionBinder
    {
        internal static readonly List<InjectionBinding> CrossContextBindings = new List<InjectionBinding>();

        private readonly List<InjectionBinding> _bindings = new List<InjectionBinding>();

        public InjectionBinding Bind<T>()
        {
            var binding = new InjectionBinding(typeof(T));
            _bindings.Add(binding);
            return binding;
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T));
        }

        public object GetInstance(Type type)
        {
            if (!TryGetInstance(type, null, out object value))
            {
                throw new InvalidOperationException("StrangeIoC: nothing is bound to " + type);
            }
            return value;
        }

        /// <summary>Fills the [Inject] properties of target, then runs its [PostConstruct] methods.</summary>
        public void Inject(object target)
        {
            Inject(target, null);
        }

        /// <summary>As Inject(target); values in given (by exact type) come before the bindings for unnamed properties.</summary>
        internal void Inject(object target, Dictionary<Type, object> given)
        {
            Type type = target.GetType();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var inject = (InjectAttribute)Attribute.GetCustomAttribute(property, typeof(InjectAttribute), true);
                if (inject == null || property.GetSetMethod() == null || property.GetGetMethod() == null)
                {
                    continue;
                }
                object value;
                if (!(inject.Name == null && given != null && given.TryGetValue(property.PropertyType, out value))
                    && !TryGetInstance(property.PropertyType, inject.Name, out value))
                {
                    continue;
                }
                property.SetValue(target, value);
            }
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (method.GetParameters().Length == 0 && Attribute.IsDefined(method, typeof(PostConstructAttribute), true))
                {
                    method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
            }
        }

        internal object Create(Type type)
        {
            object instance = Activator.CreateInstance(type);
            Inject(instance);
            return instance;
        }

        private bool TryGetInstance(Type type, object name, out object value)
        {
            InjectionBinding binding = Find(_bindings, type, name) ?? Find(CrossContextBindings, type, name);
            if (binding != null)
            {
                value = binding.GetInstance(this);
                return true;
            }
            // Unbound: a plain concrete class is made new and injected.
            if (name == null && type.IsClass && !type.IsAbstract && !typeof(UnityEngine.Object).IsAssignableFrom(type)
                && type.GetConstructor(Type.EmptyTypes) != null)
            {
                value = Create(type);
                return true;
            }
            // Anything else that is unbound fails here: GetInstance then throws and Inject skips
            // the [Inject] property, leaving it as it was. StrangeIoC throws for every missing
            // binding, including a plain class that this stub makes and injects.
            value = null;
            return false;
        }

        private static InjectionBinding Find(List<InjectionBinding> bindings, Type type, object name)
        {
            for (int i = bindings.Count - 1; i >= 0; i--)
            {
                if (bindings[i].Key == type && Equals(bindings[i].Name, name))
                {
                    return bindings[i];
                }
            }
            return null;
        }
    }
}
