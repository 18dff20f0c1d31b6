/*
 * Command base that gives subclasses direct access to the shared UI model and UI signal
 * singletons.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using strange.extensions.command.impl;

namespace com.bribevex.Context
{
    public abstract class CommandBase : Command
    {
        public UIModel UIModel
        {
            get { return Singleton<UIModel>.Instance; }
        }

        public UISignalManager UISignalManager
        {
            get { return Singleton<UISignalManager>.Instance; }
        }
    }
}
