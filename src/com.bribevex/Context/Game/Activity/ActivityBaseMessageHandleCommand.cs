namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 活动的BaseCommand
    /// </summary>
    public abstract class ActivityBaseCommand : CommandBase
    {
        /// <summary>
        /// 模型
        /// </summary>
        [Inject] public ActivityModel Model { get; set; }

        /// <summary>
        /// 界面信号管理器
        /// </summary>
        [Inject] public ActivitySignalManager SignalManager { get; set; }

        /// <summary>
        /// 服务
        /// </summary>
        [Inject] public IGSService Service { get; set; }
    }

    /// <summary>
    /// 活动的BaseMessageHandleCommand
    /// </summary>
    public abstract class ActivityBaseMessageHandleCommand : ActivityBaseCommand, IMessageHandleCommand
    {
        /// <summary>
        /// 消息内容
        /// </summary>
        [Inject] public object MessageContent { get; set; }
    }
}
