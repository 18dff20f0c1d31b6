/*
 * Broadcast context that adds one binding to the shared helper's bindings: each dispatch of the
 * command manager's column signal runs GuangBoColumnCommand.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 广播上下文
    /// </summary>
    public class GuangBoContext : SignalMVCSContext<GuangBoStartSignal>
    {
        public GuangBoContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void MapBindings()
        {
            MapBindings<GuangBoSignalManager, GuangBoModel, GuangBoStartCommand>(Singleton<GuangBoSignalManager>.Instance, Singleton<GuangBoModel>.Instance);
            CommandBinder.Bind(Singleton<GuangBoSignalManager>.Instance.CommandSignalManager.GuangBoColumnSignal).To<GuangBoColumnCommand>();
        }
    }
}
