/*
 * Runs named countdown timers on real time since startup. Adding a timer replaces any timer with
 * the same key, starts it at once and calls its delegate with the whole-second duration. Tick,
 * called repeatedly, fires at most about once per real second. It passes each running timer's
 * remaining whole seconds to its delegate and flags the timer as over once its duration has
 * passed. Expired timers stay in the shared static list until RemoveFromTimeCalc takes them out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static com.bribevex.ManagerMediator;

namespace com.bribevex.Common
{
    [System.Serializable]
    public class ChatPrivateSerializableDictionary : SerializableDictionary<long, string> {	}

    /// <summary>
    /// The enum member names, taken through ToString, are used as timer keys by the enum overloads.
    /// </summary>
    public class CountDownTimeDefine
    {
        public enum CountDownType           // 定时器类型，用于回调确定 key 字符串
        {
            DrawCardZiTank, 
            DrawCardHotTankBatch, 
            DrawCardHotTankFreeTimes, 
            DrawCardRedTankBatch,
            DrawCardRedTankFreeTimes,

            HaoYouRecommendRefreshTimes,

            HumanAutoRecoveryPropTiLi,
            HumanAutoRecoveryPropNaiLi,
            HumanAutoRecoveryPropTiaoZhanCiShu,

            ZhanKuangInfo,
            OtherZhanKuangInfo,
            NoBattleEndTime,
            YouTianBox,

            HallTankMove,

            CenterCityAutoBuildTime,
            XianShiZhuanHuan,
            XianShiShenZhuang,

            WorldMapZhenYingZhanTime,
            WorldMapJunTuanZhanTime,
        };
    }

    public class CountDownTimeManager : Singleton<CountDownTimeManager>
    {
        // -----------------------------------------------
        class TimeCalc
        {
            /// <summary>
            /// Static, so every timer lives in one list shared by all instances; each lookup is a
            /// linear search by key.
            /// </summary>
            public static readonly List<TimeCalc>   TimeCalcList = new List<TimeCalc>();

            public string key;
            public bool IsOverTime;
            public float StartTime;
            public float OverTimeDuration;

            /// <summary>
            /// Tick only processes timers in mode 1, and mode 1 is the only mode the add methods
            /// set.
            /// </summary>
            public int DelegateMode;                        // 0: 没有回调
                                                            // 1: TimeCalcInt 回调，用来逐秒返回剩余时间，多个持续逾时的回调
            public TimeCalcIntDelegate TimeCalcInt_Delegate;// 用于返回剩余时间的 Int 类型逐秒回调，1 的时候专用

            // -----------------------------------------------
            public static bool ContainsKey(string key)
            {
                for (int i = 0; i < TimeCalcList.Count; i++)
                {
                    if (TimeCalcList[i].key == key)
                        return true;
                }
                return false;
            }

            // -----------------------------------------------
            public static TimeCalc GetTimeCalc(string key)
            {
                if (!ContainsKey(key))
                    return null;

                for (int i = 0; i < TimeCalcList.Count; i++)
                {
                    TimeCalc tc = TimeCalcList[i];
                    if (tc.key == key)
                        return tc;
                }
                return TimeCalcList[0];
            }

            // -----------------------------------------------
            public TimeCalc() { }

            // -----------------------------------------------
            public TimeCalc(string key)
            {
                this.key = key;
            }
        };

        // 主要用于显示剩余时间，精确到秒的返回
        public delegate void TimeCalcIntDelegate(int x);
        // -----------------------------------------------
        // 停止计时
        private void StopCalc(string key)
        {
            // Marks the timer over and sets StartTime to -1, which makes GetCalcTime return -1 and
            // makes Tick skip it.
            if (!TimeCalc.ContainsKey(key))
                return;
            TimeCalc.GetTimeCalc(key).IsOverTime = true;
            TimeCalc.GetTimeCalc(key).StartTime = -1.0f;
        }

        // 获取已经时间，秒为单位
        public float GetCalcTime(string key)
        {
            // Returns -1 for an unknown key or a stopped timer; otherwise returns the real seconds
            // elapsed since the start.
            if (!TimeCalc.ContainsKey(key))
                return -1.0f;
            if (TimeCalc.GetTimeCalc(key).StartTime >= 0.0f)
                return Time.realtimeSinceStartup - TimeCalc.GetTimeCalc(key).StartTime;
            return -1.0f;
        }

        // 是否存在 key 值
        private bool IsTimeCalcKeyExist(string key)
        {
            return TimeCalc.ContainsKey(key);
        }

        // -----------------------------------------------
        // true 添加成功，false 添加失败
        public bool AddEveryDelegateToTimeCalc(CountDownTimeDefine.CountDownType key, float duration, TimeCalcIntDelegate intDelegate = null)
        {
            return (AddEveryDelegateToTimeCalc(key.ToString(), duration, intDelegate));
        }

        // -----------------------------------------------
        // true 添加成功，false 添加失败
        public bool AddEveryDelegateToTimeCalc(string key, float duration, TimeCalcIntDelegate intDelegate = null)
        {
            // Removing an existing key first means re-adding a key restarts its countdown instead
            // of failing.
            if (IsTimeCalcKeyExist(key))
            {
                RemoveFromTimeCalc(key);
            }

            if (TimeCalc.ContainsKey(key))
                return false;

            // The delegate gets the truncated duration before the duration check, for example 9.7
            // gives 9. So a duration of zero or less still notifies once, but no timer is created
            // and false is returned.
            if (intDelegate != null)
                intDelegate((int)duration);

            if (duration <= 0.0f)
            {
                return false;
            }

            // The timer is created as stopped (over, StartTime -1), and StartCalc below makes it
            // run from the current real time.
            TimeCalc tc = new TimeCalc() { key = key, IsOverTime = true, StartTime = -1.0f, OverTimeDuration = duration, TimeCalcInt_Delegate = intDelegate, DelegateMode = 1 };
            TimeCalc.TimeCalcList.Add(tc);

            StartCalc(key);
            return true;
        }

        // -----------------------------------------------
        public string AddEveryDelegateToTimeCalc(float duration, TimeCalcIntDelegate intDelegate = null) {
            // A fresh GUID gives a unique key. The key is returned whatever the add returns, so
            // for a duration of zero or less it names no timer.
            string key = GuidGenerator.GenerateGUID(ObjectType.CountDown).ToString();
            AddEveryDelegateToTimeCalc(key, duration, intDelegate);
            return key;
        }

        // -----------------------------------------------
        // 开始计时
        private void StartCalc(string key)
        {
            if (!TimeCalc.ContainsKey(key))
                return;

            TimeCalc.GetTimeCalc(key).IsOverTime = false;
            TimeCalc.GetTimeCalc(key).StartTime = Time.realtimeSinceStartup;
        }

        // -----------------------------------------------
        // 删除 定时掉 TimeCalc 回调
        // true 删除成功，false 删除失败
        public bool RemoveFromTimeCalc(CountDownTimeDefine.CountDownType key)
        {
            return RemoveFromTimeCalc(key.ToString());
        }

        // -----------------------------------------------
        // 删除 定时掉 TimeCalc 回调
        // true 删除成功，false 删除失败
        public bool RemoveFromTimeCalc(string key)
        {
            // The timer is stopped before it is removed from the list.
            StopCalc(key);

            if (!TimeCalc.ContainsKey(key))
                return false;
            TimeCalc.TimeCalcList.Remove(TimeCalc.GetTimeCalc(key));
            return true;
        }

        // -----------------------------------------------
        // _timeCalcLastTime
        private float _timeCalcLastTime;
        public void Tick(float deltaTimeInSecond)
        {
            // _timeCalcLastTime starts at 0, so the first pass runs once more than a second of
            // real time has passed; after that, passes are more than a second apart.
            if (Time.realtimeSinceStartup - _timeCalcLastTime > 1.0f)
            {
                // Timers are copied out first, so delegates that add or remove timers do not
                // change TimeCalcList while it is being enumerated.
                List<TimeCalc> timeCalcTemp = new List<TimeCalc>();

                foreach (TimeCalc tc in TimeCalc.TimeCalcList)
                {
                    if (tc.DelegateMode == 1 && tc.StartTime >= 0 && tc.IsOverTime == false) {
                        timeCalcTemp.Add(tc);
                    }
                }

                for (int i = 0; i < timeCalcTemp.Count; i++)
                {
                    // For example, with a duration of 10 started at 100: at 105.5 the delegate
                    // gets 10 - 5 = 5. At 111.2 the timer is flagged over and the delegate still
                    // gets 10 - 11 = -1 on that last pass.
                    if (Time.realtimeSinceStartup - timeCalcTemp[i].StartTime > timeCalcTemp[i].OverTimeDuration)
                        timeCalcTemp[i].IsOverTime = true;

                    if (timeCalcTemp[i].TimeCalcInt_Delegate != null)
                        timeCalcTemp[i].TimeCalcInt_Delegate((int)timeCalcTemp[i].OverTimeDuration - (int)GetCalcTime(timeCalcTemp[i].key));
                }

                _timeCalcLastTime = Time.realtimeSinceStartup;
            }
        }
    }
}
