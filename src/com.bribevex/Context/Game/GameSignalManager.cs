using com.bribevex.Common;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game
{
    /// <summary>
    /// Signals are grouped by role. The fields are readonly, so bindings made against these
    /// instances stay valid.
    /// </summary>
    public class GameSignalManager : Singleton<GameSignalManager>
    {
        /// <summary>
        /// Command Signals
        /// </summary>
        public readonly CommandManager CommandSignalManager = new CommandManager();
        public class CommandManager
        {
        }

        /// <summary>
        /// View Signals
        /// </summary>
        public readonly ViewManager ViewSignalManager = new ViewManager();
        public class ViewManager
        {
        }

        /// <summary>
        /// Service Signals
        /// </summary>
        public readonly ServiceManager ServiceSignalManager = new ServiceManager();
        public class ServiceManager
        {
            /// <summary>
            /// GameContext binds this to SendCGMessageCommand, so dispatching it runs that command.
            /// </summary>
            public readonly Signal<SendCGMessageCommand.CommandParam> SendCGMessageSignal = new Signal<SendCGMessageCommand.CommandParam>();
        }
    }
}
