// Small replacement for StrangeIoC (strange.extensions.signal.impl), written from the game's callers: signals with 0-2 arguments.
using System;

namespace strange.extensions.signal.impl
{
    /// <summary>Common part of all signals: the listeners that the command binder adds, called with the arguments as objects.</summary>
    public abstract class BaseSignal
    {
        private Action<object[]> _commandListeners;

        internal abstract Type[] ParameterTypes { get; }

        internal void AddCommandListener(Action<object[]> callback)
        {
            _commandListeners += callback;
        }

        internal void RemoveCommandListener(Action<object[]> callback)
        {
            _commandListeners -= callback;
        }

        protected void DispatchToCommands(object[] args)
        {
            _commandListeners?.Invoke(args);
        }

        protected static bool Contains(Delegate listeners, Delegate callback)
        {
            return listeners != null && Array.IndexOf(listeners.GetInvocationList(), callback) >= 0;
        }
    }

    public class Signal : BaseSignal
    {
        private Action _listeners;

        internal override Type[] ParameterTypes => Type.EmptyTypes;

        public void AddListener(Action callback)
        {
            if (!Contains(_listeners, callback))
            {
                _listeners += callback;
            }
        }

        public void RemoveListener(Action callback)
        {
            _listeners -= callback;
        }

        public void Dispatch()
        {
            _listeners?.Invoke();
            DispatchToCommands(Array.Empty<object>());
        }
    }

    public class Signal<T> : BaseSignal
    {
        private Action<T> _listeners;

        internal override Type[] ParameterTypes => new[] { typeof(T) };

        public void AddListener(Action<T> callback)
        {
            if (!Contains(_listeners, callback))
            {
                _listeners += callback;
            }
        }

        public void RemoveListener(Action<T> callback)
        {
            _listeners -= callback;
        }

        public void RemoveAllListeners()
        {
            _listeners = null;
        }

        public void Dispatch(T arg)
        {
            _listeners?.Invoke(arg);
            DispatchToCommands(new object[] { arg });
        }
    }

    public class Signal<T, U> : BaseSignal
    {
        private Action<T, U> _listeners;

        internal override Type[] ParameterTypes => new[] { typeof(T), typeof(U) };

        public void AddListener(Action<T, U> callback)
        {
            if (!Contains(_listeners, callback))
            {
                _listeners += callback;
            }
        }

        public void RemoveListener(Action<T, U> callback)
        {
            _listeners -= callback;
        }

        public void Dispatch(T arg1, U arg2)
        {
            _listeners?.Invoke(arg1, arg2);
            DispatchToCommands(new object[] { arg1, arg2 });
        }
    }
}
