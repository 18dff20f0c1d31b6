/*
 * Schedules a callback for each server-time midnight. When it fires, it drops expired observers,
 * calls the rest and schedules the next midnight. OnLoadTable starts the cycle, first stopping any
 * delay queued under this type's name, so repeated loads keep only one pending timer.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 每日刷新：表格加载后开始，按服务器时间每到零点通知观察者
    /// </summary>
    public class DailyRefreshTimeManager
    {
        /// <summary>
        /// Each pair holds a callback and its end time in milliseconds.
        /// </summary>
        private readonly List<KeyValuePair<Action, long>> _zeroObservers = new List<KeyValuePair<Action, long>>();

        /// <summary>
        /// endTime：截止时间（毫秒），过了不再通知；SystemTimeManager.InvalidTime 为一直通知
        /// </summary>
        public void AddZeroObserver(Action action, long endTime)
        {
            _zeroObservers.Add(new KeyValuePair<Action, long>(action, endTime));
        }

        public void OnLoadTable()
        {
            ManagerMediator.TaskQueueManager.StopGroup(GetType().Name);
            WaitForZero();
        }

        private void WaitForZero()
        {
            var timeManager = ManagerMediator.SystemTimeManager;
            var nextZeroTime = timeManager.GetStartTimeOfToday() + SystemTimeManager.MilliSecondsPerDay;
            // Milliseconds until the next midnight, converted to seconds for the delay; at ten
            // hours into the day this is a fourteen-hour wait.
            var delay = (nextZeroTime - timeManager.ServerTime) * SystemTimeManager.SecondsPerMilliSecond;
            ManagerMediator.TaskQueueManager.DelayAction(OnZero, delay, GetType().Name);
        }

        private void OnZero()
        {
            var now = ManagerMediator.SystemTimeManager.ServerTime;
            // Entries whose end time has passed are removed before the calls, while InvalidTime
            // entries stay.
            _zeroObservers.RemoveAll(observer => observer.Value != SystemTimeManager.InvalidTime && observer.Value <= now);
            // Iterating a copy lets a callback add observers without breaking the loop; those new
            // observers are first called at the next midnight.
            foreach (var observer in _zeroObservers.ToArray())
            {
                observer.Key();
            }
            WaitForZero();
        }
    }
}
