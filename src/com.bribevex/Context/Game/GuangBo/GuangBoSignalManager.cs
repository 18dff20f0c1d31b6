/*
 * Groups the broadcast signals in one shared singleton: the command group carries string signals
 * for the scrolling bar text and a top notice, while the view and service groups hold none.
 */
using com.bribevex.Common;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.GuangBo
{
    public class GuangBoSignalManager : Singleton<GuangBoSignalManager>
    {
        public readonly CommandManager CommandSignalManager = new CommandManager();

        public class CommandManager
        {
            /// <summary>
            /// GuangBoModel dispatches each chosen entry's text on this signal.
            /// </summary>
            public readonly Signal<string> GuangBoColumnSignal = new Signal<string>();
            public readonly Signal<string> TopNoticeSignal = new Signal<string>();
        }

        public readonly ViewManager ViewSignalManager = new ViewManager();

        public class ViewManager
        {
        }

        public readonly ServiceManager ServiceSignalManager = new ServiceManager();

        public class ServiceManager
        {
        }
    }
}
