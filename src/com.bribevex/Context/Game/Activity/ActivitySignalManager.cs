/*
 * Singleton holding the activity's view signals: one carries the index of the day just signed, and
 * the other carries the server's draw result that starts the spin. ChipMainUIMediator wires both
 * to ChipMainUIView.
 */
using com.bribevex.Common;
using strange.extensions.signal.impl;

namespace com.bribevex.Context.Game.Activity
{
    public class ActivitySignalManager : Singleton<ActivitySignalManager>
    {
        public readonly ViewManager ViewSignalManager = new ViewManager();

        public class ViewManager
        {
            // 话费活动签到后刷新签到天数（参数：刚签到的是第几天，从0开始）
            public readonly Signal<int> RefreshChipDailySignSignal = new Signal<int>();
            // 话费活动抽奖结果到达，开始转动
            public readonly Signal<GCPhoneDraw> StartChipTurnSignal = new Signal<GCPhoneDraw>();
        }
    }
}
