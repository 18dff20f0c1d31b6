/*
 * Keeps the ball game's shared signals in one singleton, split into command, view and service
 * groups that are each created once in readonly fields. Of the three groups, only the view group
 * declares signals. They include parameterless refresh signals and typed ones that carry a
 * RedPacketButtonParameter, a bool, a float, an int or two floats. UI code dispatches them and
 * subscribes to them; for example, the reward popup's mediator dispatches BallTurnSetGoldSignal.
 * ShowDoubleClickSignal sits directly on the singleton, and BallStartSignal is a separate empty
 * Signal type.
 */
using com.bribevex.Common;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.Ball
{
    public class BallSignalManager : Singleton<BallSignalManager>
    {
        /// <summary>
        /// 指令信号管理
        /// </summary>
        public readonly CommandManager CommandSignalManager = new CommandManager();

        /// <summary>
        /// 视图信号管理
        /// </summary>
        public readonly ViewManager ViewSignalManager = new ViewManager();

        /// <summary>
        /// 服务信号管理
        /// </summary>
        public readonly ServiceManager ServiceSignalManager = new ServiceManager();

        /// <summary>
        /// 指令
        /// </summary>
        public class CommandManager
        {
        }

        /// <summary>
        /// 视图信号管理
        /// </summary>
        public class ViewManager
        {
            /// <summary>
            /// Fields are readonly, so a signal instance is never replaced and listeners added to
            /// it stay attached. Parameterless signals pass no data, so listeners must re-read the
            /// model.
            /// </summary>
            public readonly Signal BallMainUIRefreshSignal = new Signal();
            public readonly Signal<RedPacketButtonParameter> BallMainUIRedPacketRefreshSignal = new Signal<RedPacketButtonParameter>();
            public readonly Signal<bool> BallSetPanelStateSignal = new Signal<bool>();
            public readonly Signal BallSetPanelProgressSignal = new Signal();
            public readonly Signal BallSetPanelScoreSignal = new Signal();
            public readonly Signal BallSetPanelBallNumSignal = new Signal();
            public readonly Signal BallSetPanelCoinSignal = new Signal();
            public readonly Signal<bool> BallSetPanelBeginnerGuidSignal = new Signal<bool>();
            public readonly Signal<float> BallSetPanelScaleSignal = new Signal<float>();
            public readonly Signal BallTurnSetGoldSignal = new Signal();
            public readonly Signal<float> BallMoenyRefreshSignal = new Signal<float>();
            public readonly Signal BallRefreshPhoneSignal = new Signal();
            public readonly Signal BallRedPackGainSignal = new Signal();
            public readonly Signal<int> BallTurnTableNumRefreshSignal = new Signal<int>();
            /// <summary>
            /// Every listener receives both float arguments in dispatch order.
            /// </summary>
            public readonly Signal<float, float> BallTurnStartLotterySignal = new Signal<float, float>();
            public readonly Signal<int> PreviewTableSignal = new Signal<int>();
        }

        /// <summary>
        /// 服务信号管理
        /// </summary>
        public class ServiceManager
        {
        }

        /// <summary>
        /// Sits outside the three groups, directly on the singleton, and carries one int.
        /// </summary>
        public readonly Signal<int> ShowDoubleClickSignal = new Signal<int>();
    }

    /// <summary>
    /// An empty Signal subclass whose own type sets it apart from other parameterless signals.
    /// </summary>
    public class BallStartSignal : Signal
        {
        }
}
