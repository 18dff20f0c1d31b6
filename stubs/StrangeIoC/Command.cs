// Small replacement for StrangeIoC (strange.extensions.command.impl), written from the game's callers: signal-bound commands.
using System;
using System.Collections.Generic;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;

namespace strange.extensions.command.impl
{
    public abstract class Command
    {
        [Inject]
        public InjectionBinder InjectionBinder { get; set; }

        public abstract void Execute();
    }

    public class CommandBinder
    {
        private readonly InjectionBinder _injectionBinder;

        public CommandBinder(InjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
        }

        /// <summary>Binds a signal instance (Signal, Signal&lt;T&gt;, Signal&lt;T,U&gt; or a subclass) to commands.</summary>
        public CommandBinding Bind(object signal)
        {
            return new CommandBinding(this, (BaseSignal)signal);
        }

        /// <summary>Each dispatch: a new command, injected (the signal's arguments by their declared types first), then Execute.</summary>
        internal void Run(Type commandType, Type[] argTypes, object[] args)
        {
            var given = new Dictionary<Type, object>();
            for (int i = 0; i < args.Length; i++)
            {
                // When two arguments share a type, the later one wins here; StrangeIoC throws for
                // a signal that maps two values of one type to a command.
                given[argTypes[i]] = args[i];
            }
            var command = (Command)Activator.CreateInstance(commandType);
            _injectionBinder.Inject(command, given);
            command.Execute();
        }
    }

    public class CommandBinding
    {
        private readonly CommandBinder _binder;
        private readonly BaseSignal _signal;
        private Action<object[]> _listener;

        internal CommandBinding(CommandBinder binder, BaseSignal signal)
        {
            _binder = binder;
            _signal = signal;
        }

        public CommandBinding To<T>() where T : Command
        {
            Type[] argTypes = _signal.ParameterTypes;
            _listener = args => _binder.Run(typeof(T), argTypes, args);
            _signal.AddCommandListener(_listener);
            return this;
        }

        /// <summary>The bound command runs at the first dispatch only.</summary>
        public CommandBinding Once()
        {
            Action<object[]> listener = _listener;
            _signal.RemoveCommandListener(listener);
            _listener = args =>
            {
                _signal.RemoveCommandListener(_listener);
                listener(args);
            };
            _signal.AddCommandListener(_listener);
            return this;
        }
    }
}
