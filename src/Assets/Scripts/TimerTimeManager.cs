/*
 * Keeps named countdown timers measured on Time.realtimeSinceStartup and reports their remaining
 * whole seconds to optional callbacks. Entries live in one static list in the nested TimeCalc
 * class and are found by linear key scans. Adding replaces any entry with the same key and starts
 * it. Tick, called from outside, pushes the remaining time to the callbacks at most once per
 * second. Removing stops and deletes an entry.
 */
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.Common;
using com.bribevex.GameLogic;
using static com.bribevex.ManagerMediator;

public class TimerTimeManager : Singleton<TimerTimeManager>
{
    public delegate void TimeCalcIntDelegate(int x);

    private class TimeCalc
    {
        /// <summary>
        /// Static, so all entries are shared by every user of the manager. Duplicate keys are
        /// avoided only because the add method removes the old entry first.
        /// </summary>
        public static readonly List<TimeCalc> TimeCalcList = new List<TimeCalc>();
        public string key;
        public bool IsOverTime;
        public float StartTime;
        public float OverTimeDuration;
        public int DelegateMode;
        public TimeCalcIntDelegate TimeCalcInt_Delegate;


        public static bool ContainsKey(string key)
        {
            for (var i = 0; i < TimeCalcList.Count; i++) 
            {
                if (TimeCalcList[i].key == key)
                {
                    return true;
                }
            }

            return false;
        }

        public static TimeCalc GetTimeCalc(string key)
        {
            if (!ContainsKey(key))
            {
                return null;
            }

            for (var i = 0; i < TimeCalcList.Count;i++) 
            {
                TimeCalc timeCalc = TimeCalcList[i];
                if (timeCalc.key == key)
                {
                    return timeCalc;
                }
            }

            return TimeCalcList[0];
        }


        public TimeCalc(string key)
        {
            this.key = key;
        }

        public TimeCalc()
        {
        }
    }

       private float _timeCalcLastTime;

    /// <summary>
    /// A StartTime of -1 marks a stopped timer; GetCalcTime and Tick both test for it.
    /// </summary>
    private void StopCalc(string key)
    {
        if (!TimeCalc.ContainsKey(key))
        {
            return;
        }

        TimeCalc.GetTimeCalc(key).IsOverTime = true;
        TimeCalc.GetTimeCalc(key).StartTime = -1;
    }

    /// <summary>
    /// Returns the elapsed real seconds since start, or -1 when the key is unknown or the timer is
    /// stopped.
    /// </summary>
    public float GetCalcTime(string key)
    {
        if (!TimeCalc.ContainsKey(key))
        {
            return -1;
        }

        if (TimeCalc.GetTimeCalc(key).StartTime < 0)
        {
            return -1;
        }

        return Time.realtimeSinceStartup - TimeCalc.GetTimeCalc(key).StartTime;
    }
    /// <summary>
    /// 判断key是否存在
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    private bool IsTimeCalcKeyExist(string key)
    {
        return TimeCalc.ContainsKey(key);
    }

    /// <summary>
    /// Any earlier timer under the same key is removed first. The callback is called at once with
    /// the duration truncated to an int (5.9 gives 5). This happens even when the negative-duration
    /// check then rejects the add and returns false.
    /// </summary>
    public bool AddEveryDelegateToTimeCalc(string key, float duration, TimeCalcIntDelegate intDelegate = null)
    {
        if (IsTimeCalcKeyExist(key))
        {
            RemoveFromTimeCalc(key);
        }

        if (TimeCalc.ContainsKey(key))
        {
            return false;
        }
        
        if (intDelegate != null)
        {
            intDelegate(((int) duration));
        }

        if (duration < 0)
        {
            return false;
        }

        // DelegateMode 1 is the only mode Tick processes. StartCalc then clears IsOverTime and
        // stamps the start time.
        TimeCalc.TimeCalcList.Add(new TimeCalc()
        {
            key = key,
            IsOverTime = true,
            StartTime = -1,
            OverTimeDuration = duration,
            TimeCalcInt_Delegate = intDelegate,
            DelegateMode = 1,
        });
        StartCalc(key);
        
        return true;
    }

    /// <summary>
    /// 新增timeCalc的计时间隔器，返回key
    /// </summary>
    /// <param name="duration"></param>
    /// <param name="intDelegate"></param>
    /// <returns></returns>
    public string AddEveryDelegateToTimeCalc(float duration, TimeCalcIntDelegate intDelegate = null)
    {
        // The generated GUID string becomes the key, and the caller must keep it to remove this
        // timer.
        string strKey = GuidGenerator.GenerateGUID(ObjectType.CountDown).ToString();
        AddEveryDelegateToTimeCalc(strKey, duration, intDelegate);

        return strKey;
    }

    /// <summary>
    /// 开始定时器
    /// </summary>
    /// <param name="key"></param>
    private void StartCalc(string key)
    {
        if (!TimeCalc.ContainsKey(key))
        {
            return;
        }

        TimeCalc.GetTimeCalc(key).IsOverTime = false;
        TimeCalc.GetTimeCalc(key).StartTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 删除TimeCalc里面的索引
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool RemoveFromTimeCalc(CountDownTimeDefine.CountDownType key)
    {
        return RemoveFromTimeCalc(key.ToString());
    }

    /// <summary>
    /// 删除TimeCalc里面的索引
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public bool RemoveFromTimeCalc(string key)
    {
        StopCalc(key);
        if (!TimeCalc.ContainsKey(key))
        {
            return false;
        }
        TimeCalc.TimeCalcList.Remove(TimeCalc.GetTimeCalc(key));

        return true;
    }

    public void Tick(float deltaTimeInSecond)
    {
        // _timeCalcLastTime starts at 0, so the first Tick works once real time passes one second.
        // Later calls run only after more than a second since the last run.
        if (!(Time.realtimeSinceStartup - _timeCalcLastTime > 1))
        {
            return;
        }

        // Running timers are copied into a separate list first, so a callback that adds or removes
        // timers leaves the enumerated list untouched.
        var intervalKeyList = new List<TimeCalc>();
        foreach (TimeCalc timeCalc in TimeCalc.TimeCalcList)
        {
            if (timeCalc.DelegateMode == 1 && timeCalc.StartTime >= 0)
            {
                intervalKeyList.Add(timeCalc);
            }
        }

        for (var i = 0; i < intervalKeyList.Count; i++)    
        {
            if (Time.realtimeSinceStartup - intervalKeyList[i].StartTime > intervalKeyList[i].OverTimeDuration)
            {
                intervalKeyList[i].IsOverTime = true;
            }

            if (intervalKeyList[i].TimeCalcInt_Delegate != null)
            {
                // Remaining time is whole duration minus whole elapsed seconds: duration 10 with
                // 3.7 s elapsed gives 10 - 3 = 7. Expired timers stay in the list, so callbacks
                // keep getting 0 and then negative values until removal.
                intervalKeyList[i].TimeCalcInt_Delegate(((int) intervalKeyList[i].OverTimeDuration -
                                                         (int) GetCalcTime(intervalKeyList[i].key)));
            }
        }

        _timeCalcLastTime = Time.realtimeSinceStartup;
    }
}
