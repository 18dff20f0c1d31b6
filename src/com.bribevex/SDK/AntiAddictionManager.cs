/*
 * Caps daily play time for players who are not verified adults. Init decides whether play may
 * continue and, if so, starts a one-minute loop on the TaskQueueManager. Each run of that loop
 * adds a minute and saves, then forces the app to quit once the cap or a running ban applies. All
 * counters live in the saved SystemSetting.
 */
using System;
using System.Globalization;
using com.bribevex.Common;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 防沉迷：实名认证的成年人不受限；其他玩家每天累计在线有限，满了强制下线，到次日零点才解封
    /// 数据在 SystemSetting 的实名制字段里（Name、IdCard、TodayOnlineTime、StopTime、EndTime）
    /// </summary>
    public class AntiAddictionManager : Singleton<AntiAddictionManager>
    {
        // 每天可在线的分钟数
        private const int MaxOnlineMinutesPerDay = 90;
        private const float CheckIntervalInSeconds = 60f;
        private const int AdultAge = 18;

        // 每次获得焦点时检查，之后每分钟累计一次在线时长
        public void Init()
        {
            // Stops the loop from any earlier Init, so repeated calls never count the same minute
            // twice.
            ManagerMediator.TaskQueueManager.StopGroup(GetType().Name);
            SystemSetting setting = ManagerMediator.GameRecord.System;
            if (IsAdult(setting))
            {
                return;
            }
            // StopTime is the last counted minute. If it is not today, the stored minutes belong
            // to an earlier day and restart at 0.
            if (!ManagerMediator.SystemTimeManager.IsToday(setting.StopTime))
            {
                setting.TodayOnlineTime = 0;
            }
            if (IsOverLimit(setting))
            {
                ForceOffline(setting);
                return;
            }
            // The first minute is counted after 60 seconds of game time, not at once.
            ManagerMediator.TaskQueueManager.LoopAction(AddOnlineMinute, CheckIntervalInSeconds, false, GetType().Name);
        }

        private void AddOnlineMinute()
        {
            SystemSetting setting = ManagerMediator.GameRecord.System;
            if (!ManagerMediator.SystemTimeManager.IsToday(setting.StopTime))
            {
                setting.TodayOnlineTime = 0;
            }
            setting.TodayOnlineTime++;
            setting.StopTime = ManagerMediator.SystemTimeManager.ServerTime;
            ManagerMediator.GameRecord.SaveSystem();
            if (IsOverLimit(setting))
            {
                ForceOffline(setting);
            }
        }

        private static bool IsOverLimit(SystemSetting setting)
        {
            // Blocked while ServerTime is before EndTime or once 90 minutes are counted; starting
            // from 0, the 90th run reaches 90 and quits.
            return ManagerMediator.SystemTimeManager.ServerTime < setting.EndTime || setting.TodayOnlineTime >= MaxOnlineMinutesPerDay;
        }

        private void ForceOffline(SystemSetting setting)
        {
            ManagerMediator.TaskQueueManager.StopGroup(GetType().Name);
            SystemTimeManager timeManager = ManagerMediator.SystemTimeManager;
            setting.StopTime = timeManager.ServerTime;
            // The start of today plus one day is the next day start, and Max keeps any later
            // EndTime already stored.
            setting.EndTime = Math.Max(setting.EndTime, timeManager.GetStartTimeOfToday() + SystemTimeManager.MilliSecondsPerDay);
            ManagerMediator.GameRecord.SaveSystem();
            LogManager.LogWarning("防沉迷：今日在线", setting.TodayOnlineTime, "分钟，已下线，解封时间 ",
                SystemTimeManager.ConvertUTCDateTime(setting.EndTime));
            // The quit comes after saving, so the ban is still on record at the next start.
            UnitySingletonPersistent<PlatformDevice>.Instance.QuitApp();
        }

        // 实名（姓名和18位身份证号）且按身份证上的生日已满18岁
        private static bool IsAdult(SystemSetting setting)
        {
            DateTime birthday;
            // Needs a name, an 18-character id and a valid yyyyMMdd date in characters 6 to 13;
            // any failure counts as not adult.
            if (string.IsNullOrEmpty(setting.Name) || null == setting.IdCard || setting.IdCard.Length != 18
                || !DateTime.TryParseExact(setting.IdCard.Substring(6, 8), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out birthday))
            {
                return false;
            }
            DateTime today = SystemTimeManager.ConvertUTCDateTime(ManagerMediator.SystemTimeManager.ServerTime).Date;
            // Counts as adult once the birthday plus 18 years falls on or before today's server
            // date.
            return birthday.AddYears(AdultAge) <= today;
        }
    }
}
