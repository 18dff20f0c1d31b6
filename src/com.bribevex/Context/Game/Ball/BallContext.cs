/*
 * Configures the ball context that BallStartSignal starts: it hands the shared BallSignalManager
 * and BallModel singletons to the base mapping along with BallStartCommand, binds the double-click
 * signal to its command, and pairs each ball screen's view with its mediator.
 */
using com.bribevex.Common;
using com.bribevex.Context.UI;
using UnityEngine;

namespace com.bribevex.Context.Game.Ball
{
    public class BallContext : SignalMVCSContext<BallStartSignal>
    {
        public BallContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void MapBindings()
        {
            MapBindings<BallSignalManager, BallModel, BallStartCommand>(Singleton<BallSignalManager>.Instance, Singleton<BallModel>.Instance);

            // Dispatching ShowDoubleClickSignal on the shared manager instance runs
            // ShowDoubleClickCommand.
            CommandBinder.Bind(Singleton<BallSignalManager>.Instance.ShowDoubleClickSignal).To<ShowDoubleClickCommand>();

            // Each call links one view type to the mediator type bound for it.
            BindUIView<BallMainUIView, BallMainUIMediator>();
            BindUIView<BallEndUIView, BallEndUIMediator>();
            BindUIView<BallGeXingHuaUIView, BallGeXingHuaUIMediator>();
            BindUIView<BallLevelUpUIView, BallLevelUpUIMediator>();
            BindUIView<BallTableUIView, BallTableUIMediator>();

            BindUIView<TurntableUIView, TurntableUIMediator>();//大转盘

            BindUIView<BallRestartUIView, BallRestartUIMediator>();
            BindUIView<RedPacketTiXianJiLuUIView, RedPacketTiXianJiLuUIMediator>();
            BindUIView<RedPacketTiXianUIView, RedPacketTiXianUIMediator>();
            BindUIView<BallGetSomethingSuccessUIView, BallGetSomethingSuccessUIMediator>();
            BindUIView<BallSettingUIView, BallSettingUIMediator>();
            BindUIView<BallRewardUIView, BallRewardUIMediator>();
        }
    }
}
