/*
 * Keeps an estimated server clock and answers calendar, reset and countdown questions against it,
 * with every timestamp held as milliseconds since the Unix epoch. ServerTime is the last value the
 * server sent, moved forward by however far the local clock has run since then; most instance
 * methods read it. Day, week, month and year boundaries come from converting a timestamp to a
 * local-time DateTime through ConvertUTCDateTime and subtracting its local fields, so they follow
 * the machine's time zone. Two separate run-time counters also exist: one grows only through Tick
 * and one reads the wall clock since construction. Static helpers reach the shared instance
 * through ManagerMediator.SystemTimeManager, and the remaining statics turn second counts or
 * timestamps into display strings.
 */
#region using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
#endregion

namespace com.bribevex.Common
{
    /// <summary>
    /// 系统时间管理
    /// </summary>
    public class SystemTimeManager
    {
        /// <summary>
        /// Midnight as a TimeSpan.Parse-ready string.
        /// </summary>
        public const string ZeroTime = "00:00:00";
        /// <summary>
        /// Three seconds past midnight, in the same parseable form.
        /// </summary>
        public const string ZeroRefreshTime = "00:00:03";

        #region 常量

        public const long MaxDaysPerMonth = 31;
        public const long SecondsPerMinute = 60;
        public const long MinutesPerHour = 60;
        public const long HoursPerDay = 24;
        public const long DaysPerWeek = 7;

        /// <summary>
        /// 7 × 86,400,000; used to step weekly reset points back by one week.
        /// </summary>
        public const long MilliSecondsPerWeek = 604800000;
        public const long MilliSecondsPerDay = 86400000;
        public const long MilliSecondsPerHour = 3600000;
        /// <summary>
        /// 60 × 60 = 3600, derived rather than written out so it stays consistent with the
        /// per-minute constants.
        /// </summary>
        public const long SecondsPerHour = SecondsPerMinute * MinutesPerHour;
        public const long SecondsPerDay = HoursPerDay * SecondsPerHour;
        public const long SecondsPerWeek = DaysPerWeek * SecondsPerDay;

        /// <summary>
        /// Reciprocal multipliers: multiplying a seconds count by these gives minutes, hours, days
        /// or weeks as a float, as GetRoughTime does.
        /// </summary>
        public const float MinutesPerSecond = 1f / SecondsPerMinute;
        public const float HoursPerMinute = 1f / MinutesPerHour;
        public const float DaysPerHour = 1f / HoursPerDay;
        public const float WeeksPerDay = 1f / DaysPerWeek;
        public const float HoursPerSecond = (1f / SecondsPerMinute) / MinutesPerHour;
        /// <summary>
        /// Consts may be used above their declaration in C#, so this can refer to
        /// MilliSecondsPerSecond, which is declared further down.
        /// </summary>
        public const float HoursPerMilliSecond = (1f / MilliSecondsPerSecond) / SecondsPerHour;
        public const float DaysPerSecond = (1f / SecondsPerMinute) / MinutesPerHour / HoursPerDay;
        public const float WeeksPerSecond = (1f / SecondsPerMinute) / MinutesPerHour / HoursPerDay / DaysPerWeek;

        /// <summary>
        /// Millisecond timestamps throughout the class are built and taken apart with this factor.
        /// </summary>
        public const long MilliSecondsPerSecond = 1000;
        public const long MilliSecondsPerMinute = 60 * 1000;
        public const long MicroSecondsPerSecond = 1000 * MilliSecondsPerSecond;
        public const float SecondsPerMilliSecond = 1f / MilliSecondsPerSecond;
        public const float SecondsPerMicroSecond = 1f / MilliSecondsPerSecond / MilliSecondsPerSecond;
        /// <summary>
        /// DateTime.Ticks counts 100-nanosecond units, so one second is 10,000,000 ticks.
        /// </summary>
        public const long TicksPerSecond = 10000000;
        public const float SecondsPerTicks = 1f / TicksPerSecond;

        /// <summary>
        /// 无效时间戳
        /// </summary>
        public const long InvalidTime = int.MaxValue;
        #endregion

        /// <summary>
        /// Unix epoch in UTC; every long timestamp here is milliseconds after this instant.
        /// </summary>
        public static readonly DateTime EpochTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Local clock reading in epoch milliseconds, taken once in the constructor.
        /// </summary>
        public long StartTime { get; private set; } //程序启动时间

        /// <summary>
        /// 设置服务器时间时的本地时间
        /// </summary>
        private long _clientTime;

        /// <summary>
        /// Server time estimated without another server round trip: the stored server value plus
        /// local time elapsed since it was set. Example: set to 1,000,000 while the local clock
        /// reads 500,000; when the local clock reads 503,000 the getter returns 1,003,000.
        /// </summary>
        public long ServerTime                                         //服务器时间
        {
            get
            {
                return _serverTime + ConvertDateTimeToUTC(DateTime.Now) - this._clientTime;
            }
            // Setting records the matching local clock reading, so the getter's elapsed-time term
            // starts from zero.
            set
            {
                _serverTime = value;
                this.ResetClientTime();
            }
        }
        /// <summary>
        /// This initial value is replaced in the constructor before any read.
        /// </summary>
        private long _serverTime = InvalidTime;



        //游戏进入开始计时(退出重置)
        private DateTime _beginTime;

        /// <summary>
        /// Milliseconds accumulated only through Tick, so it stops when Tick is not called.
        /// </summary>
        private long _currentRunTime;

        public SystemTimeManager()
        {
            // ResetTime zeroes both clock fields, and the next lines then overwrite them, so until
            // the server sets a value ServerTime equals the local clock.
            this.ResetTime();
            this._clientTime = ConvertDateTimeToUTC(DateTime.Now);
            this._serverTime = this._clientTime;
            this.StartTime = this._clientTime;
        }

        public void Tick(float deltaTimeInSecond)
        {
            // Each delta is truncated to whole milliseconds before adding: 0.0167 s adds 16, and
            // the fraction is dropped on every call.
            this._currentRunTime += (long)(deltaTimeInSecond * MilliSecondsPerSecond);
        }

        private void ResetTime()
        {
            this._serverTime = 0;
            this._clientTime = 0;
            // Anchor for GetSeconds, GetMilliSeconds and GetMicroSeconds, which measure wall-clock
            // time from here.
            this._beginTime = DateTime.Now;
            this._currentRunTime = 0;
        }

        private void ResetClientTime()
        {
            // Called only from the ServerTime setter, so the offset is always measured from the
            // moment of the last server update.
            this._clientTime = ConvertDateTimeToUTC(DateTime.Now);
        }

        //Tick累计的运行时间(毫秒)
        public long GetCurrentRunTime()
        {
            return this._currentRunTime;
        }
        public float GetCurrentRunTimeBySeconds()
        {
            // Converts the Tick total to seconds: 2500 ms gives 2.5.
            return this._currentRunTime * SecondsPerMilliSecond;
        }

        //获取秒级时间
        public float GetSeconds()
        {
            // Wall-clock seconds since construction, computed from raw tick differences with no
            // server adjustment.
            return (DateTime.Now.Ticks - this._beginTime.Ticks) * SecondsPerTicks;
        }

        //获取毫秒级时间
        public long GetMilliSeconds()
        {
            // 10,000,000 / 1000 = 10,000 ticks per millisecond; integer division drops any partial
            // millisecond.
            return (DateTime.Now.Ticks - this._beginTime.Ticks) / (TicksPerSecond / MilliSecondsPerSecond);
        }

        public long GetMicroSeconds()
        {
            // 10,000,000 / 1,000,000 = 10 ticks per microsecond.
            return (DateTime.Now.Ticks - this._beginTime.Ticks) / (TicksPerSecond / MicroSecondsPerSecond);
        }

        /// <summary>
        /// 获取时间戳距离现在时间，经过的时间
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static float GetTimeDistanceAfterTimestampBySeconds(long timeStamp)
        {
            // Reads the shared instance's server clock; the result is positive when timeStamp is
            // in the past. Example: a timestamp 90,000 ms behind gives 90 seconds.
            return (ManagerMediator.SystemTimeManager.ServerTime - timeStamp) * SecondsPerMilliSecond;
        }

        /// <summary>
        /// 获取本地当前时间戳（秒）
        /// </summary>
        /// <returns></returns>
        public static long GetTimeStampBeforeGetServerTime()
        {
            // Uses only the local clock, so it works before any server time has been received; the
            // result is whole seconds, not milliseconds.
            return ConvertDateTimeToUTC(DateTime.Now) / MilliSecondsPerSecond;
        }

        //获取当天0点时间
        public long GetStartTimeOfToday()
        {
            return GetStartTimeOfThisDay(this.ServerTime);
        }

        /// <summary>
        /// 获取本天开始时间
        /// </summary>
        /// <returns></returns>
        public long GetStartTimeOfThisDay(long utc)
        {
            // Breaks the timestamp into local-time fields so the next steps can strip the time of
            // day.
            DateTime date = ConvertUTCDateTime(utc);
            // Subtracting local hours, minutes, seconds and milliseconds lands on local midnight.
            // Example: 14:30:15.250 local loses 14 h, 30 min, 15 s and 250 ms.
            utc -= date.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= date.Minute * SecondsPerMinute * MilliSecondsPerSecond;
            utc -= date.Second * MilliSecondsPerSecond;
            utc -= date.Millisecond; //本下0点时间
            return utc;
        }

        /// <summary>
        /// 获取本周开始时间
        /// </summary>
        /// <param name="utc"></param>
        public long GetStartTimeOfThisWeek(long utc)
        {
            DateTime date = ConvertUTCDateTime(utc);
            // GetDayOfWeek gives 1 for Monday through 7 for Sunday, so weeks start on Monday.
            // Example: a Wednesday gives 3, so two whole days are subtracted before the
            // time-of-day steps.
            utc -= ((GetDayOfWeek(utc) - 1) * SecondsPerDay) * MilliSecondsPerSecond;
            utc -= date.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= date.Minute * SecondsPerMinute * MilliSecondsPerSecond;
            utc -= date.Second * MilliSecondsPerSecond;
            utc -= date.Millisecond; //本下0点时间
            return utc;
        }

        public long GetStartTimeOfThisMonth(long utc)
        {
            DateTime date = ConvertUTCDateTime(utc);
            // Steps back Day − 1 whole days to the 1st, then the time of day is removed as in the
            // daily version.
            utc -= ((date.Day - 1) * SecondsPerDay) * MilliSecondsPerSecond;
            utc -= date.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= date.Minute * SecondsPerMinute * MilliSecondsPerSecond;
            utc -= date.Second * MilliSecondsPerSecond;
            utc -= date.Millisecond; //本下0点时间
            return utc;
        }

        public long GetStartTimeOfThisYear(long utc)
        {
            DateTime date = ConvertUTCDateTime(utc);
            // DayOfYear − 1 whole days lead back to 1 January of the local year.
            utc -= ((date.DayOfYear - 1) * SecondsPerDay) * MilliSecondsPerSecond;
            utc -= date.Hour * SecondsPerHour * MilliSecondsPerSecond;
            utc -= date.Minute * SecondsPerMinute * MilliSecondsPerSecond;
            utc -= date.Second * MilliSecondsPerSecond;
            utc -= date.Millisecond; //本下0点时间
            return utc;
        }

        /// <summary>
        /// 判断两个时间是否是在同一天
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public int CompareToDay(long left, long right, long delay = 0)
        {
            // Compares the local-midnight starts of the two days, returning −1, 0 or 1. Adding the
            // same delay to both moves the day boundary earlier by that amount. Example: with a
            // 3-hour delay, 22:00 and 23:30 become 01:00 and 02:30 of the next day and compare as
            // the same day, while 20:00 and 22:00 become 23:00 and 01:00 and compare as different
            // days.
            return GetStartTimeOfThisDay(left + delay).CompareTo(GetStartTimeOfThisDay(right + delay));
        }

        public int CompareToWeek(long left, long right, long delay = 0)
        {
            // Same scheme on Monday-based week starts.
            return GetStartTimeOfThisWeek(left + delay).CompareTo(GetStartTimeOfThisWeek(right + delay));
        }
        public int CompareToMonth(long left, long right, long delay = 0)
        {
            // Same scheme on the local 1st of the month.
            return GetStartTimeOfThisMonth(left + delay).CompareTo(GetStartTimeOfThisMonth(right + delay));
        }

        public int CompareToYear(long left, long right, long delay = 0)
        {
            // Same scheme on local 1 January.
            return GetStartTimeOfThisYear(left + delay).CompareTo(GetStartTimeOfThisYear(right + delay));
        }

        /// <summary>
        /// 获取今天指定到点时间，
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public long GetTodayTargerTime(TimeSpan timeSpan)
        {
            // Only the Hours, Minutes and Seconds parts of the TimeSpan are used, so its Days and
            // Milliseconds parts are ignored: "1.02:00:00" targets 02:00 today.
            return this.GetStartTimeOfThisDay(ServerTime) + timeSpan.Hours * SecondsPerHour * MilliSecondsPerSecond
                                                          + timeSpan.Minutes * SecondsPerMinute * MilliSecondsPerSecond
                                                          + timeSpan.Seconds * MilliSecondsPerSecond;
        }

        /// <summary>
        /// 获取存这周一 - this.weekday指定星期的目标时间
        /// </summary>
        /// <param name="weekDay"></param>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public long GetThisWeekTargerTime(int weekDay, TimeSpan timeSpan)
        {
            // weekDay is 1-based from Monday: 1 adds no days and 7 adds six. The result lies in
            // the current Monday-based week even when it is already past.
            return this.GetStartTimeOfThisWeek(ServerTime) + (weekDay - 1) * SecondsPerDay * MilliSecondsPerSecond
                                                            + timeSpan.Hours * SecondsPerHour * MilliSecondsPerSecond
                                                            + timeSpan.Minutes * SecondsPerMinute * MilliSecondsPerSecond
                                                            + timeSpan.Seconds * MilliSecondsPerSecond;
        }

        public int GetCurrentTimeToTargerTime(string timeSpanStr)
        {
            if (!string.IsNullOrEmpty(timeSpanStr))
            {
                // TimeSpan.Parse throws on text it cannot read; only null or empty input takes the
                // −1 path.
                return GetCurrentTimeToTargerTime(TimeSpan.Parse(timeSpanStr));
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取当前时间到今天指定时间的秒数
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public int GetCurrentTimeToTargerTime(TimeSpan timeSpan)
        {
            // Milliseconds from now to today's target time, negative once it has passed.
            long ret = GetTodayTargerTime(timeSpan) - ServerTime;
            if (ret < 0)
            {
                // A passed target rolls over to tomorrow, so the result always lies in 0 to 86,399
                // seconds. Example: target 08:00 at 09:00 gives −3,600,000 plus one day, which is
                // 82,800 seconds.
                ret += MilliSecondsPerDay;
            }

            // The float multiply is truncated by the int cast, so partial seconds are dropped.
            return (int)(ret * SecondsPerMilliSecond);
        }

        /// <summary>
        /// 获取当前时间到目标时间戳的秒数，已过则为0
        /// </summary>
        /// <param name="targetTime"></param>
        /// <returns></returns>
        public int GetCurrentTimeToTargerTime(long targetTime)
        {
            long ret = targetTime - ServerTime;
            if (ret < 0)
            {
                // A target already reached counts as zero seconds rather than a negative wait.
                return 0;
            }
            return (int)(ret * SecondsPerMilliSecond);
        }

        public long GetTargetTimeToCurrentTime(long targetTime)
        {
            // Milliseconds elapsed since targetTime; a future targetTime yields 0.
            long ret = this.ServerTime - targetTime;
            if (ret >= 0)
            {
                return ret;
            }
            return 0;
        }

        /// <summary>
        /// 获取今天两个指定时间之间的距离，
        /// </summary>
        public long GetTargetTimeToCurrentTime(TimeSpan timeSpan1, TimeSpan timeSpan2)
        {
            // Both points fall on the same local day, so the result is the gap from timeSpan2 to
            // timeSpan1 in milliseconds, and 0 when timeSpan1 is earlier.
            long _end = this.GetTodayTargerTime(timeSpan1);
            long _start = this.GetTodayTargerTime(timeSpan2);
            long ret = _end - _start;
            if (ret >= 0)
            {
                return ret;
            }
            return 0;
        }


        /// <summary>
        /// 获取target这周（weekday + timeSpan）到当前时间的距离
        /// </summary>
        /// <param name="weekDay"></param>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public long GetTargetTimeToCurrentTime(int weekDay, TimeSpan timeSpan)
        {
            // Seconds until this week's target; the division goes through
            // MathUtils.SafeDivideLong.
            long ret = MathUtils.SafeDivideLong(this.GetThisWeekTargerTime(weekDay, timeSpan) - ServerTime, MilliSecondsPerSecond);
            if (ret >= 0)
            {
                return ret;
            }
            // A target already passed this week wraps to the same slot next week. Example: Monday
            // 10:00 checked on Monday 11:00 gives −3600 plus 604,800 = 601,200 seconds.
            return ret + SecondsPerWeek;
        }

        public bool IsArriveTargerTime(int weekDay, TimeSpan timeSpan)
        {
            // True at or after this week's target time; it stays true for the rest of the week.
            return this.GetThisWeekTargerTime(weekDay, timeSpan) - ServerTime <= 0;
        }

        /// <summary>
        /// 是否到达今天的目标时间
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public bool IsArriveTargerTime(TimeSpan timeSpan)
        {
            long time = GetTodayTargerTime(timeSpan);
            // Reaching the target exactly counts as arrived.
            return this.ServerTime >= time;
        }

        public bool IsArriveTargerTime(TimeSpan targetSpan, long assignTime)
        {
            long time = GetTodayTargerTime(targetSpan);
            // Same test as the previous overload, but against a caller-supplied timestamp instead
            // of the current server time.
            return assignTime >= time;
        }

        /// <summary>
        /// 判断前some天是否存在当天到达某个时间点
        /// </summary>
        /// <returns></returns>
        public bool IsArriveSomeDayTargerTime(TimeSpan targetSpan, long assignTime, int days)
        {
            long time = GetTodayTargerTime(targetSpan);
            // Moves today's target back by whole days. Example: target 05:00 with days = 2 asks
            // whether assignTime is at or after 05:00 two days ago.
            return assignTime >= time - days * MilliSecondsPerDay;
        }

        public long GetLastResetTime(string resetTimeOfDay)
        {
            // The string must be parseable by TimeSpan.Parse, for example "05:00:00"; null or
            // malformed text throws.
            TimeSpan timeSpanOfDay = TimeSpan.Parse(resetTimeOfDay);
            // Starts from today's reset point and, if it is still ahead, falls back one day.
            // Example: reset at 05:00 gives yesterday 05:00 when checked at 03:00 and today 05:00
            // when checked at 06:00.
            long resetTime = GetTodayTargerTime(timeSpanOfDay);

            //如果今天的刷新时间还没到
            if (resetTime > ServerTime)
            {
                //昨天的刷新时间
                resetTime -= MilliSecondsPerDay;
            }
            return resetTime;
        }

        /// <summary>
        /// 获取今天的刷新时间
        /// </summary>
        /// <param name="timeSpanOfDay"></param>
        /// <param name="resetTime"></param>
        /// <returns>返回true说明今天的刷新点还没到</returns>
        public bool TryGetTodayResetTime(TimeSpan timeSpanOfDay, out long resetTime)
        {
            // The out value is always today's reset point, whether or not it has passed.
            resetTime = GetTodayTargerTime(timeSpanOfDay);

            return resetTime > ServerTime;
        }

        /// <summary>
        /// 获取最近的刷新时间(每天TimeSpanOfDay刷新一次)
        /// </summary>
        /// <param name="timeSpanOfDay">刷新时间，如10:00:00</param>
        /// <returns></returns>
        public long GetLastResetTime(TimeSpan timeSpanOfDay)
        {
            // Returns the most recent daily reset point that is not after the current server time,
            // as in the string overload above.
            long resetTime = GetTodayTargerTime(timeSpanOfDay);

            //如果今天的刷新时间还没到
            if (resetTime > ServerTime)
            {
                //昨天的刷新时间
                resetTime -= MilliSecondsPerDay;
            }
            return resetTime;
        }

        public long GetLastResetTime(int weekDay, TimeSpan timeSpanOfDay)
        {
            // Weekly counterpart: this week's slot, or the same slot one week earlier if it has
            // not been reached yet.
            long resetTime = this.GetThisWeekTargerTime(weekDay, timeSpanOfDay);

            //如果本周的刷新时间还没到
            if (resetTime > ServerTime)
            {
                //上周的刷新时间
                resetTime -= MilliSecondsPerWeek;
            }
            return resetTime;
        }

        public bool NeedReset(int weekDay, TimeSpan resetTimeSpan, long lastResetTime)
        {
            // A reset is due when the recorded reset lies before the latest reset point. Example:
            // last recorded Monday 05:00 last week, now Tuesday, slot Monday 05:00: the latest
            // point is this Monday 05:00, so it returns true.
            return lastResetTime < this.GetLastResetTime(weekDay, resetTimeSpan);
        }

        public bool NeedReset(TimeSpan resetTimeSpan, long lastResetTime)
        {
            // Daily version: recorded yesterday 05:00, now today 06:00, latest point today 05:00,
            // so it returns true.
            return lastResetTime < this.GetLastResetTime(resetTimeSpan);
        }

        public bool IsInTimQuantumSystemTime(TimeSpan startTimeSpan, TimeSpan sndTimeSpan)
        {
            // The window must lie within one local day, so a start after the end is logged and
            // rejected, and windows that cross midnight cannot be expressed.
            if (startTimeSpan > sndTimeSpan)
            {
                LogManager.LogError("开始时间大于结束时间", startTimeSpan, sndTimeSpan);
                return false;
            }
            // Half-open window [start, end): true from the start time up to but not including the
            // end; equal start and end is never true.
            return IsArriveTargerTime(startTimeSpan) && !IsArriveTargerTime(sndTimeSpan);
        }

        public bool IsInTimQuantumSystemTime(string startTime, string endTime)
        {
            // Both strings go through TimeSpan.Parse, which throws on null or malformed input
            // before the range check runs.
            TimeSpan startTimeSpan = TimeSpan.Parse(startTime);
            TimeSpan sndTimeSpan = TimeSpan.Parse(endTime);

            if (startTimeSpan > sndTimeSpan)
            {
                LogManager.LogError("开始时间大于结束时间", startTimeSpan, sndTimeSpan);
                return false;
            }

            // Same half-open test as the TimeSpan overload.
            return IsArriveTargerTime(startTimeSpan) && !IsArriveTargerTime(sndTimeSpan);
        }

        /// <summary>
        /// 获取剩余时间（秒）
        /// </summary>
        /// <param name="startTimeMilliseconds"></param>
        /// <param name="existTimeMinutes"></param>
        public int GetRemainTimeSeconds(long startTimeMilliseconds, int existTimeMinutes)
        {
            // Elapsed milliseconds since the start, read from the shared instance and never
            // negative.
            long useMilliseconds = ManagerMediator.SystemTimeManager.GetTargetTimeToCurrentTime(startTimeMilliseconds);
            // Lifetime in seconds minus seconds used. Example: a 30-minute lifetime started 10
            // minutes ago leaves 1800 − 600 = 1200.
            float remainSeconds = existTimeMinutes * 60 - useMilliseconds*SecondsPerMilliSecond;

            // Clamped at zero so an expired item reports 0 rather than a negative count.
            return (int)Math.Max(0.0f, remainSeconds);
        }


        /// <summary>
        /// 获取某一天到达的最近的时间
        /// </summary>
        /// <param name="timeSpans"></param>
        /// <returns></returns>
        public TimeSpan GetNearestTime(List<TimeSpan> timeSpans)
        {
            if (timeSpans == null)
            {
                // A null list returns MinValue, while an empty list falls through and returns
                // MaxValue.
                return TimeSpan.MinValue;
            }

            // MaxValue is the "not found" marker for both the overall minimum and the earliest
            // time not yet reached.
            TimeSpan minTime = TimeSpan.MaxValue;
            TimeSpan nextTime = TimeSpan.MaxValue;

            for (int i = 0; i < timeSpans.Count; i++)
            {
                if (minTime > timeSpans[i])
                {
                    minTime = timeSpans[i];
                }

                // Only times not yet reached today compete for the next slot.
                if (IsArriveTargerTime(timeSpans[i]) == false)
                {
                    if (nextTime > timeSpans[i])
                    {
                        // Example: with 08:00, 12:00 and 20:00 at 13:00 this picks 20:00; at 21:00
                        // none qualify and the earliest, 08:00, is returned as tomorrow's slot.
                        nextTime = timeSpans[i];
                    }
                }
            }
            //今天都已到达则取最早的(明天的)
            return nextTime != TimeSpan.MaxValue ? nextTime : minTime;
        }

        /// <summary>
        /// 获取当前时间到今天指定时间的秒数,已过则算到明天
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        public int GetCurrentTimeInSecondsToTargerTime(TimeSpan timeSpan)
        {
            // Same rollover as GetCurrentTimeToTargerTime(TimeSpan), but converted with integer
            // division instead of a float multiply.
            long ret = GetTodayTargerTime(timeSpan) - ServerTime;
            if (ret < 0)
            {
                ret += MilliSecondsPerDay;
            }

            return (int)(ret / MilliSecondsPerSecond);
        }

        /// <summary>
        /// 获取星期几（1-7）
        /// </summary>
        /// <returns></returns>
        public int GetDayOfWeek(long utc)
        {
            DateTime time = ConvertUTCDateTime(utc);
            // DayOfWeek numbers Sunday as 0, so Sunday is moved to 7 to give Monday 1 through
            // Sunday 7, which the weekly start calculation relies on.
            if (time.DayOfWeek == DayOfWeek.Sunday)
            {
                return 7;
            }
            else
            {
                return (int)time.DayOfWeek;
            }
        }

        public int GetTodayOfWeek()
        {
            return this.GetDayOfWeek(ServerTime);
        }

        /// <summary>
        /// 一个月的天数（28,29,30,31）
        /// </summary>
        /// <returns></returns>
        public int DaysInMonth(long utc)
        {
            DateTime date = ConvertUTCDateTime(utc);
            // Uses the local month of the timestamp, so leap years give 29 for February.
            return DateTime.DaysInMonth(date.Year, date.Month);
        }

        public int GetDaysBetween1And2(long firstT, long secondT)
        {
            // Both timestamps are reduced to local midnight first, so the time of day does not
            // matter: 23:59 and 00:01 of the next day are one day apart.
            long startTime = GetStartTimeOfThisDay(firstT);
            // The absolute value makes argument order irrelevant.
            return Math.Abs((int)((GetStartTimeOfThisDay(secondT) - startTime) / MilliSecondsPerDay));
        }

        public int GetDaysBetween1And2(long secondT)
        {
            // Same day count, measured from today's midnight by server time.
            long startTime = GetStartTimeOfThisDay(ServerTime);
            return Math.Abs((int)MathUtils.SafeDivideLong(GetStartTimeOfThisDay(secondT) - startTime, MilliSecondsPerDay));
        }

        public bool IsMaxSencondTime(long secondT)
        {
            long startTime = GetStartTimeOfThisDay(ServerTime);
            long checkT = GetStartTimeOfThisDay(secondT);

            // True only when secondT falls on a local day before today; any moment earlier today
            // compares equal and gives false.
            return startTime > checkT;
        }

        public int BetweenDaysWithCurrent(long utc)
        {
            // Raw elapsed time divided by a day, not a calendar comparison: 23 hours ago gives 0
            // even if it was yesterday. The result is negative for future times and truncates
            // toward zero.
            int cur = (int)((ServerTime - utc) / MilliSecondsPerDay);
            return cur;
        }

        public string GetTimeByTimestamp(long timestamp)
        {
            return string.Empty;
        }

        /// <summary>
        /// 是否是今天的时间
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool IsToday(long time)
        {
            // Same local calendar day as the current server time.
            return this.CompareToDay(time, ServerTime) == 0;
        }

        /// <summary>
        /// 时间是否是昨天及昨天以前
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public bool IsYesterdayOrEarlier(long time)
        {
            return this.CompareToDay(time, ServerTime) < 0;
        }

        public bool IsTomorrowOrLater(long time)
        {
            // Any later local day, not only tomorrow.
            return this.CompareToDay(time, ServerTime) > 0;
        }



        public static DateTime ConvertUTCDateTime(long utc)
        {
            // Builds a UTC instant from epoch milliseconds, then converts it to the machine's
            // local time, which is what the calendar helpers above read.
            return SystemTimeManager.EpochTime.AddMilliseconds(utc).ToLocalTime();
        }

        public static long ConvertDateTimeToUTC(DateTime time)
        {
            // ToUniversalTime treats a DateTime of unspecified kind as local; the cast drops
            // fractional milliseconds.
            return (long)(time.ToUniversalTime() - SystemTimeManager.EpochTime).TotalMilliseconds;
        }

        public static string GetTimeHourMinuteSecondFormat(long seconds)
        {
            // Under one hour only minutes and seconds are shown: 125 gives "02:05". Otherwise
            // hours are not wrapped at 24: 3725 gives "01:02:05".
            if (seconds / SecondsPerHour <= 0)
            {
                return string.Format("{0:D2}:{1:D2}",
                    (seconds % SecondsPerHour) / 60,
                    (seconds % SecondsPerHour) % 60);
            }
            else
            {
                return string.Format("{0:D2}:{1:D2}:{2:D2}",
                    (seconds / SecondsPerHour),
                    (seconds % SecondsPerHour) / 60,
                    (seconds % SecondsPerHour) % 60);
            }
        }

		public static string GetTimeSecondFormat(long seconds)
		{
            // Pads to at least two digits: 5 gives "05秒".
            return string.Format("{0:D2}秒", seconds);
		}

        public string GetTimeMinuteSecondFormat(long timestamp)
        {
            // Despite the parameter names, this difference is in milliseconds, and the division
            // below uses millisecond constants.
            long seconds = this.ServerTime - timestamp;

            if (seconds < 0)
            {
                // A future timestamp shows zero rather than a negative duration.
                return "00时00分";
            }

            // Hours are not wrapped at 24. Example: 5,400,000 ms gives "01时30分".
            return string.Format("{0:D2}时{1:D2}分",
                seconds / MilliSecondsPerHour, //小时
               (seconds % MilliSecondsPerHour) / MilliSecondsPerMinute);//分钟
        }

        /// <summary>
        /// 以**天**时**分**秒的格式返回时间
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public static string GetTimeDayMinuteSecondFormat(long seconds)
        {
            // Picks the largest unit needed and omits the larger zero units: 45 gives "45秒", 125
            // gives "02分05秒", 90,061 gives "01天01时01分01秒".
            if (seconds < SecondsPerMinute)
            {
                return string.Format("{0:D2}秒", (seconds%60));
            }
            else if (seconds < SecondsPerHour)
            {
                return string.Format("{0:D2}分{1:D2}秒",
                    (seconds / 60),
                    (seconds % 60));
            }
            else if (seconds < SecondsPerDay)
            {
                return string.Format("{0:D2}时{1:D2}分{2:D2}秒",
                    (seconds /  SecondsPerHour),
                    (seconds / 60 % 60),
                    (seconds % 60));
            }
            else
            {
                return string.Format("{0:D2}天{1:D2}时{2:D2}分{3:D2}秒",
                    (seconds /  SecondsPerDay),
                    (seconds /  SecondsPerHour %  HoursPerDay),
                    (seconds / 60 % 60),
                    (seconds % 60));
            }
        }

        /// <summary>
        /// 都强制2位数
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public static string GetDayHourMinuteSecondFormat(long seconds)
        {
            // Always shows all four fields: 61 gives "00天00时01分01秒".
            return string.Format("{0:D2}天{1:D2}时{2:D2}分{3:D2}秒",
                    (seconds / SecondsPerDay),
                    (seconds / SecondsPerHour % HoursPerDay),
                    (seconds / 60 % 60),
                    (seconds % 60));
        }

        public static string GetTimeDayHourMinuteSecondFormat(long seconds)
        {
            // Under an hour gives "mm:ss", under a day "hh:mm:ss", and beyond that an unpadded day
            // count before the clock: 90,061 gives "1天01:01:01".
            if (seconds < SecondsPerHour)
            {
                return string.Format("{0:D2}:{1:D2}",
                    (seconds / 60 % SecondsPerHour),
                    (seconds % 60));
            }
            else if (seconds < SecondsPerDay)
            {
                return string.Format("{0:D2}:{1:D2}:{2:D2}",
                    (seconds / SecondsPerHour),
                    (seconds / 60 % 60),
                    (seconds % 60));
            }
            else
            {
                return string.Format("{0}天{1:D2}:{2:D2}:{3:D2}",
                    (seconds / SecondsPerDay),
                    (seconds / SecondsPerHour % HoursPerDay),
                    (seconds / 60 % 60),
                    (seconds % 60));
            }
        }

        public static string GetTimeMonthDayFormat(long timestamp)
        {
            // Month and day are taken from local time.
            DateTime date = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D2}月{1:D2}日",
                date.Month,
                date.Day);
        }

        public static string GetTimeMonthDayHourMinuteFormat(long timestamp)
        {
            // Local time, formatted as MM-dd HH:mm.
            DateTime date = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D2}-{1:D2} {2:D2}:{3:D2}",
                date.Month,
                date.Day,
                date.Hour,
                date.Minute);
        }

        public static string GetTimeMonthDayHourMinuteSecondFormat(long timestamp)
        {
            // Local time with seconds added.
            DateTime date = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D2}-{1:D2} {2:D2}:{3:D2}:{4:D2}",
                date.Month,
                date.Day,
                date.Hour,
                date.Minute,
                date.Second);
        }

        public static string GetTimeYearMonthDayHourMinuteSecondFormat(long timestamp)
        {
            // Local date and time, with the year padded to four digits.
            DateTime date = ConvertUTCDateTime(timestamp);
            return string.Format("{0:D4}年 {1:D2}月{2:D2}日{3:D2}时{4:D2}分{5:D2}秒",
                date.Year,
                date.Month,
                date.Day,
                date.Hour,
                date.Minute,
                date.Second);
        }

        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="seconds"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string GetTimeFormat(long seconds,string format)
        {
            if(seconds < 0)
            {
                // Negative durations yield an empty string.
                return string.Empty;
            }
            // Adds the seconds to DateTime's default value, midnight of 1 January year 1, so
            // custom hour fields wrap at 24 and any date fields show that calendar: zero seconds
            // formats "dd" as "01".
            DateTime dt = new DateTime();
            dt = dt.AddSeconds(seconds);
            return dt.ToString(format);
        }

        /// <summary>
        /// 获取粗略时间
        /// </summary>
        /// <param name="timeInSeconds"></param>
        /// <returns></returns>
        public string GetRoughTime(float timeInSeconds, float minShowTime = int.MaxValue,float maxShowTime = int.MaxValue)
        {
            // int.MaxValue stands for "no limit", checked with MathUtils.IsEqual; otherwise the
            // value is capped at maxShowTime and then raised to at least minShowTime.
            timeInSeconds = MathUtils.IsEqual(maxShowTime, int.MaxValue) ? timeInSeconds : Math.Min(timeInSeconds, maxShowTime);
            timeInSeconds = MathUtils.IsEqual(minShowTime, int.MaxValue) ? timeInSeconds : Math.Max(timeInSeconds, minShowTime);
            TextDictType unit;
            // Below MinRoughTimeAgo (60 s) the value stays in seconds; each later branch picks the
            // largest unit that is less than the next boundary.
            if (timeInSeconds < MinRoughTimeAgo)
            {
                unit = TextDictType.SecondsName;
            }
            else if (timeInSeconds < SecondsPerHour)
            {
                unit = TextDictType.MinuteName;
                timeInSeconds *= MinutesPerSecond;
            }
            else if (timeInSeconds < SecondsPerDay)
            {
                unit = TextDictType.HourName;
                // Example: 5400 seconds is below a day, becomes 1.5 hours, and is floored to "1"
                // with the hour unit name.
                timeInSeconds *= HoursPerSecond;
            }
            else if (timeInSeconds < SecondsPerWeek)
            {
                unit = TextDictType.DayName;
                timeInSeconds *= DaysPerSecond;
            }
            else
            {
                unit = TextDictType.WeekName;
                timeInSeconds *= WeeksPerSecond;
            }
            // The floored number is written with the invariant culture and passed to
            // StringUtils.LinkText together with the localized unit name from
            // ManagerMediator.TextDict.
            return StringUtils.LinkText(Math.Floor(timeInSeconds).ToString(CultureInfo.InvariantCulture), ManagerMediator.TextDict.GetString(unit));
        }

        public string GetRoughTimeAgo(float timeInSeconds, float minShowTime = MinRoughTimeAgo, float maxShowTime = MaxRoughTimeAgo)
        {
            // With the defaults, the value is clamped to between one minute and three days before
            // it is placed in the localized "ago" text: 30 seconds reads as 1 minute, and 10 days
            // reads as 3 days.
            return ManagerMediator.TextDict.GetString(TextDictType.TimeAgo, GetRoughTime(timeInSeconds, minShowTime, maxShowTime));
        }

        /// <summary>
        /// 3 × 24 × 3600 = 259,200 seconds.
        /// </summary>
        public const float MaxRoughTimeAgo = 3 * 24 * 3600;
        public const float MinRoughTimeAgo = 1 * 60;

        //时间转换
        private static int _temptimemin = 0;
        /// <summary>
        /// These scratch fields are static, so their values are shared by every caller of
        /// GetUniformedTimeString.
        /// </summary>
        private static int _temptimesec = 0;
        private static int _temptimehour = 0;
        public static string GetUniformedTimeString(int mTime)
        {
            // Splits into hours, minutes and seconds without zero-padding: 3725 yields the parts
            // 1, 2 and 5.
            _temptimesec = mTime % 60;
            _temptimemin = mTime / 60;
            _temptimehour = _temptimemin / 60;
            _temptimemin = _temptimemin % 60;
            // The hour part is left out when it is zero, so 125 yields only minutes and seconds.
            if (_temptimehour > 0)
                return StringUtils.LinkText(_temptimehour.ToString(), ":", _temptimemin.ToString(), ":", _temptimesec.ToString());
            else
                return StringUtils.LinkText(_temptimemin.ToString(), ":", _temptimesec.ToString());
        }

        public static long GetSecendTimesByDays(int days)
        {
            // SecondsPerDay is a long, so the multiply happens in long arithmetic: 3 days gives
            // 259,200.
            return days * SecondsPerDay;
        }

        public long GetAfterTargetTime(long time)
        {
            // time is a millisecond offset added to the current server time.
            return ServerTime + time;
        }

        public int GetServerKaiFuDays()
        {
            return 0;
        }
    }
}
