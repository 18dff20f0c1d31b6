/*
 * Sets up the activity's MVCS context, which starts with ActivityStartSignal. MapBindings
 * registers the singleton signal manager and model together with ActivityStartCommand, then pairs
 * ChipMainUIView with ChipMainUIMediator.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 活动上下文
    /// </summary>
    public class ActivityContext : SignalMVCSContext<ActivityStartSignal>
    {
        /// <summary>
        /// The MonoBehaviour is handed to the base as the context view; ActivityRoot passes itself.
        /// </summary>
        public ActivityContext(MonoBehaviour view) : base(view) { }

        /// <summary>
        /// 映射绑定
        /// </summary>
        protected override void MapBindings()
        {
            //绑定信号管理器
            //绑定命令映射
            //绑定模型
            MapBindings<ActivitySignalManager, ActivityModel, ActivityStartCommand>
            (Singleton<ActivitySignalManager>.Instance, Singleton<ActivityModel>.Instance);

            //绑定视图和中介
            BindUIView<ChipMainUIView, ChipMainUIMediator>();
        }
    }
}
