/*
 * Drives the home-screen scrolling broadcast bar. PlayGuangBo schedules QueuePlayGuangBo after a
 * start delay; each run picks the next entry from DefaultChannelGuangBoInfos, dispatches its text
 * on GuangBoColumnSignal and saves the advanced index to the game record. After the text width is
 * measured, a countdown keyed by this object's string runs for display time plus interval, and at
 * zero it clears the current entry and queues the next one, so the bar cycles until StopGuangBo
 * removes the countdown. A non-null current entry marks a broadcast in progress and blocks a
 * second loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.bribevex.Common;
using com.bribevex.SDK;
using com.bribevex.Context.UI;
using com.bribevex.Context.Game.Login;
using UnityEngine;

namespace com.bribevex.Context.Game.GuangBo
{
    /// <summary>
    /// 首页滚动条
    /// </summary>
    public class GuangBoModel : Singleton<GuangBoModel>, IModelSingleton
    {
        #region  其它

        private const float _speed = 0.01f;
        
        private const int MaxInfosCount = 100;

        // 第一次广播离进入首页的延时
        private const float FirstGuangBoDelayTime = 5.0f;

        // 每次广播的间隔时间
        private const float GuangBoIntervalTime = 3.0f;
        /// <summary>
        /// Created by Init and emptied by Clear, which dereferences it, so Init has to run before
        /// Clear.
        /// </summary>
        public Queue<TopNoticeObject> _topNoticeObject;
        #endregion



        #region 默认广播数据
        public readonly List<GuangBoInfo> DefaultChannelGuangBoInfos = new List<GuangBoInfo>();
        //当前广播下标
        public int DefaultGuangBoInfoIndex;
        #endregion

        /// <summary>
        /// Entry now on the bar; null means idle, and _isPlayingGuangBo reads it.
        /// </summary>
        private GuangBoInfo _currentPlayingGuangBoInfo;

        //动态计算滚动条时间
        public int GuangBoCDTime(int length) {
            // The length argument is ignored, so with the 3-second interval every countdown runs 5
            // + 3 = 8 seconds.
            return 5; 
        }
        #region 初始化
        public void Init()
        {
            _topNoticeObject = new Queue<TopNoticeObject>();
            // Restores the saved rotation position, with a negative stored value raised to 0; an
            // index past the list end is handled when playing.
            DefaultGuangBoInfoIndex = Math.Max(0,UnitySDKManager.Instance.GameRecord.Role.DefaultGuangBoInfoIndex);
        }

        public void Clear()
        {
            DefaultChannelGuangBoInfos.Clear();
            _topNoticeObject.Clear();
            // Releases the table data that OnLoadData loads.
            TableTemplateClientGuangbo.ClearData();
            
        }

        #endregion

        #region model life cycle callback
        public void OnLoadData()
        {
            TableTemplateClientGuangbo.InitData();
        }

        public void OnHumanLoginBefore()
        {
        }

        public void OnHumanLogin()
        {
        }
        
        public void OnHumanLoginAfter()
        {
        }

        public void AfterEnterHallScene()
        {
        }

        #endregion

       
        #region timer recall

        public void Tick(float deltaTimeInSecond)
        {
        }
        #endregion

        #region public method

        private GuangBoDefine.GuangBoChannelType CurrentGuangBoType()
        {
            // The All channel is used only when no UI is active on top; otherwise Main, which
            // QueuePlayGuangBo treats as a stop.
            if (Singleton<UIModel>.Instance.GetTopActiveUI() == null)
            {
                return GuangBoDefine.GuangBoChannelType.All;
            }
            else
            {
                return GuangBoDefine.GuangBoChannelType.Main;
            }
        }
        private bool _isPlayingGuangBo => _currentPlayingGuangBoInfo != null;
        private void QueuePlayGuangBo()
        {
            // A call while an entry is playing logs and returns, keeping a single countdown chain.
            if (_isPlayingGuangBo)
            {
                LogManager.LogError("_isPlayingGuangBo->false");
                return;
            }
            GameObjectHelper.SetActiveSilent(Singleton<UIModel>.Instance.GuangBoColumn, false);
            var guangBoType = CurrentGuangBoType();
            string contentStr = string.Empty;//滚动条文字内容
            // With the All channel but an empty list, neither branch runs, so the countdown below
            // still starts with empty text and the loop retries each cycle.
            if (guangBoType == GuangBoDefine.GuangBoChannelType.All && DefaultChannelGuangBoInfos.Count != 0)
            {
                if (DefaultGuangBoInfoIndex >= DefaultChannelGuangBoInfos.Count)
                {
                    // An out-of-range index, e.g. 7 with 5 entries, becomes a random 0 to 4, since
                    // integer Random.Range excludes the upper bound.
                    DefaultGuangBoInfoIndex = UnityEngine.Random.Range(0, DefaultChannelGuangBoInfos.Count);
                }
                _currentPlayingGuangBoInfo = DefaultChannelGuangBoInfos[DefaultGuangBoInfoIndex];
                var firstIndex = DefaultGuangBoInfoIndex;
                // While broadcasts are switched off in LoginModel, skips client entries marked
                // controllable, wrapping at the list end; firstIndex detects a full lap.
                while (!Singleton<LoginModel>.Instance.IsGuangBoShow && _currentPlayingGuangBoInfo.IsClientGuangBo && _currentPlayingGuangBoInfo.IsCanControl)
                {
                    DefaultGuangBoInfoIndex++;
                    if (DefaultChannelGuangBoInfos.Count == DefaultGuangBoInfoIndex)
                    {
                        DefaultGuangBoInfoIndex = 0;
                    }
                    //转了一圈都不能播：这次不播
                    if (DefaultGuangBoInfoIndex == firstIndex)
                    {
                        // Every entry was skipped, so the loop ends without a countdown until
                        // PlayGuangBo is called again.
                        _currentPlayingGuangBoInfo = null;
                        Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc(ToString());
                        return;
                    }
                    _currentPlayingGuangBoInfo = DefaultChannelGuangBoInfos[DefaultGuangBoInfoIndex];
                }
                contentStr = _currentPlayingGuangBoInfo.Content;
                Singleton<GuangBoSignalManager>.Instance.CommandSignalManager.GuangBoColumnSignal.Dispatch(contentStr);
                // Saves the position after the played entry so rotation resumes there after a
                // restart; playing index 4 of 5 stores 5, which the range check turns into a
                // random index next time.
                DefaultGuangBoInfoIndex++;
                UnitySDKManager.Instance.GameRecord.Role.DefaultGuangBoInfoIndex = DefaultGuangBoInfoIndex;
                UnitySDKManager.Instance.GameRecord.Save();
            }
            else if (guangBoType != GuangBoDefine.GuangBoChannelType.All)
            {
                // On the Main channel the loop stops instead of waiting for the top UI to close.
                _currentPlayingGuangBoInfo = null;
                Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc(ToString());
                return;
            }
            // Measures the text width in 20-point SimHei first; the countdown starts only inside
            // this callback.
            StringUtils.GetStrWight(contentStr, "UI/Fonts/SimHei/SimHei",20, (length) => {

                // Keyed by ToString(), the same key the stop paths pass to RemoveFromTimeCalc to
                // cancel it.
                Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc(ToString(), GuangBoCDTime(length) + GuangBoIntervalTime, (int pTime) =>
                {
                    // The entry is cleared before requeueing because QueuePlayGuangBo returns
                    // early while one is set.
                    if (pTime <= 0)
                    {
                        _currentPlayingGuangBoInfo = null;
                        QueuePlayGuangBo();
                    }

                    // With the 8-second countdown, 3 seconds left means the 5-second display has
                    // ended, so the bar is hidden for the gap.
                    if (Math.Abs(pTime - GuangBoIntervalTime) < 0.1f)
                    {
                        GameObjectHelper.SetActiveSilent(Singleton<UIModel>.Instance.GuangBoColumn, false);
                    }
                });
            });


        }
        public void PlayGuangBo()
        {
            // Calling this while a broadcast plays stops the bar instead of restarting it.
            if (_isPlayingGuangBo)
            {
                LogManager.LogError("stopGuangBo");
                StopGuangBo();
                return;
            }
            // Stops queued tasks in this object's group before scheduling a fresh QueuePlayGuangBo
            // 5 seconds later.
            ManagerMediator.TaskQueueManager.StopGroup(ToString());
            ManagerMediator.TaskQueueManager.DelayAction(QueuePlayGuangBo, FirstGuangBoDelayTime, ToString());
        }
        public void StopGuangBo()
        {
            // Clearing the entry first lets a later PlayGuangBo start again; the countdown is then
            // removed and the bar hidden.
            _currentPlayingGuangBoInfo = null;
            Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc(ToString());
            GameObjectHelper.SetActiveSilent(Singleton<UIModel>.Instance.GuangBoColumn, false);
        }
        #endregion
    }

}
