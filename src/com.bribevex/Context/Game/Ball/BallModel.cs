/*
 * Keeps the ball game's player state (level, progress, score, gold, owned and selected balls,
 * table icons and tables, turntable counts, buff items) in memory and writes it back to the
 * persistent role record of the SDK manager's game record, saving after each change. Init loads
 * the record, registers a daily reset for the turntable and raises start events. The Save methods
 * update a field, copy it into the record, call Save and often dispatch a view signal so panels
 * refresh. Red packet display runs on a repeating countdown keyed "CheckRedPackageByTime" whose
 * remaining seconds live in LastRedRemainTime, so stopping and restarting resumes the countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.bribevex.SDK;
using com.bribevex.SDK.RedPacket;
using com.bribevex.Common;
using com.bribevex.Context.UI;
using static com.bribevex.Context.UI.OpenUICommand;
using com.bribevex.Context.Game3D;
using com.bribevex.Context.Game3D.constants;
using com.bribevex.Context.Game3D.responder;
using com.bribevex.ChannelSDK;
using com.bribevex.SDK.Audio;

namespace com.bribevex.Context.Game.Ball
{
    /// <summary>
    /// Singleton model; other code reaches it through the singleton instance and calls Init once,
    /// after which the Save and red packet methods may be used.
    /// </summary>
    public class BallModel : Singleton<BallModel>,IModelSingleton
    {
        public List<TableData> TableDatas;
        public TableUnlockingData TableUnlockingData;

        public int Level;
        public int Progress;
        public int CurrentNum;
        public int HighScore;
        public int CurrentScore;
        public int Gold;
        public List<BallData> BallDatas;

        public List<int> HaveBall;
        public List<int> HaveTableIcon;
        /// <summary>
        /// Both selections default to index 0 until LoadData replaces them from the record.
        /// </summary>
        public int SelectBall = 0;
        public int SelectTableIcon = 0;
        public List<int> HaveTable;
        public int SelectTable = 0;
        /// <summary>
        /// PreviewTable is set from the saved SelectTable on load and moves with it in
        /// SaveSelectTable; nothing else here changes it.
        /// </summary>
        public int PreviewTable = 0;




        public int ColorBall;
        public int Boom;
        public long LastGetRedPacketTime;
        public bool FirstRedPacketIsGet = false;
        public long LastOperationTime;
        public long LastRedRemainTime;

        #region 转盘数据
        public long LastTimeTurntable = 0;
        public int RemainTimesTurntable;
        public int TurntableTimes; // 转盘可抽取次数
        public int TurntableRewardTimes; // 转盘每次可获得的物品数量

        public bool IsPopupBigRedPacket = false;
        #endregion

        /// <summary>
        /// LoadData must run first, so the "initgame" listeners and the daily observer see loaded
        /// values.
        /// </summary>
        public void Init()
        {
            LoadData();
            NResponder.Instance.dispatchEvent("initgame", null);
            // At each daily reset the remaining turntable spins go back to the configured daily
            // maximum and are saved at once.
            ManagerMediator.DailyRefreshTimeManager.AddZeroObserver(() => {
                RemainTimesTurntable = ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxTimesTurntableEveryDay;
                SaveData();
            }, SystemTimeManager.InvalidTime);
            // The four clips are played between the mute and unmute calls on the Short audio set,
            // before "startend" is raised.
            ManagerMediator.AudioManager.SetMute(AudioManager.AudioSetType.Short, true);
            ManagerMediator.AudioManager.PlayAudio(AudioId.Button);
            ManagerMediator.AudioManager.PlayAudio(AudioId.Close);
            ManagerMediator.AudioManager.PlayAudio(AudioId.Word);
            ManagerMediator.AudioManager.PlayAudio(AudioId.WordSign);

            ManagerMediator.AudioManager.SetMute(AudioManager.AudioSetType.Short, false);
            NResponder.Instance.dispatchEvent("startend", null);
        }

        public void Clear()
        {

        }

        public void OnLoadData()
        {
            // Costs are kept as the raw comma-separated strings, one entry per item, with no
            // number parsing.
            UnlockBallCostGold = ContainerUtils.ToList(ManagerMediator.ConfigManager.IdiomConstantsConfig.UnlockBallCostGold.Split(','), null);
            List<string> tmp = ContainerUtils.ToList(ManagerMediator.ConfigManager.IdiomConstantsConfig.UnlockTable.Split(','), null);
            UnlockTable = new List<int>();
            // The loop runs Count+1 times so UnlockTable gets a leading 0 before the parsed
            // values; for a config of "100,200" it becomes [0, 100, 200], making entry i line up
            // with table i.
            for (int i = 0; i <= tmp.Count; i++) {
                if (i == 0) {
                    UnlockTable.Add(0);
                }else {
                    UnlockTable.Add(StringUtils.ToInt(tmp[i - 1]));
                }
            }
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

        public void Tick(float deltaTimeInSecond)
        {

        }

        #region 数据导入相关
        /// <summary>
        /// Copies every saved field from the role record into this model, fills in defaults for
        /// missing tables and clamps Level and CurrentNum, then recalculates the turntable count
        /// for today.
        /// </summary>
        public void LoadData()
        {
            RoleSetting setting = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role;

            TableDatas = setting.TableDatas;
            // An empty record gets a first table built with the arguments (0, false, 100).
            if (TableDatas.Count == 0) {
                TableDatas.Add(new TableData(0,false,100));
            }
            TableUnlockingData = setting.TableUnlockingData;
            // The number of tables is the number of comma-separated names in the TableName text;
            // with 5 names and 1 saved table, tables 1 to 4 are added as new TableData(i, true,
            // 0).
            int tableNums = ContainerUtils.ToList(ManagerMediator.TextDict.GetString(TextDictType.TableName).Split(','), null).Count;
            for (int i = TableDatas.Count; i < tableNums; i++) {
                TableDatas.Add(new TableData(i, true, 0));
            }
            Gold = setting.Gold;
            // Level is never below 1 and CurrentNum never below Game3DConfig.LevelFrom, even for a
            // fresh record holding zeros.
            Level = System.Math.Max(1, setting.Level);
            Progress = setting.Progress;
            CurrentScore = setting.CurrentScore;
            CurrentNum = System.Math.Max(Game3DConfig.LevelFrom, setting.CurrentNum);
            HighScore = setting.HighScore;
            BallDatas = setting.BallDatas;

            HaveBall = setting.HaveBall;
            HaveTableIcon = setting.HaveTableIcon;

            SelectBall = setting.SelectBall;
            SelectTableIcon = setting.SelectTableIcon;
            FirstRedPacketIsGet = setting.FirstRedPacketIsGet;
            HaveTable = setting.HaveTable;
            SelectTable = setting.SelectTable;
            // The preview starts on the saved selected table, not on a saved preview.
            PreviewTable = setting.SelectTable;

            LastTimeTurntable = setting.LastTimeTurntable;
            RemainTimesTurntable = setting.RemainTimesTurntable;
            TurntableTimes = setting.TurntableTimes;
            TurntableRewardTimes = setting.TurntableRewardTimes;
            Boom = setting.Boom;
            ColorBall = setting.ColorBall;

            // Runs last, because it compares the LastTimeTurntable just loaded against today.
            InitTurntableTimes();
        }

        /// <summary>
        /// Ball count at which SaveBallData ends the round.
        /// </summary>
        public int BallNumsLimit = 30;
        public const int EveryLevelMaxRedPacketCount = 2;

        public List<string> UnlockBallCostGold;
        public List<int> UnlockTable;
        public bool IsSuccess = false;
        public int CloseRedPacketTimes = 0;
        /// <summary>
        /// Set when the round ends on the ball limit; while true SaveBallData returns without
        /// saving, and ResetData does not clear it.
        /// </summary>
        public bool IsEnd = false;
        public long LastClickRedOpenTime;

        /// <summary>
        /// Read again inside the load callback, so setting it to false before the load finishes
        /// stops the delayed show.
        /// </summary>
        public bool IsNeedShowNative = false;
        /// <summary>
        /// Shows a native ad at the given vertical position, at once if one is ready, otherwise
        /// after loading one.
        /// </summary>
        public void ShowNative(int posy)
        {
            IsNeedShowNative = true;
            if (IdiomSDKManager.readyNative())
            {               
                IdiomSDKManager.isShowNative = true;
                IdiomSDKManager.showNative(posy);
            }
            else
            {
                IdiomSDKManager.loadNative(()=>{
                    if (IsNeedShowNative) {
                       IdiomSDKManager.isShowNative = true;
                        IdiomSDKManager.showNative(posy); 
                    }
                });
            }
        }

        public bool IsTurnGetRed = false;

        /// <summary>
        /// If the last turntable stamp is not today, the remaining spins reset to the daily
        /// maximum; otherwise the value stored in the role record is kept. Either way the stamp
        /// moves to the current server time, so a later call on the same day keeps the count.
        /// </summary>
        public void InitTurntableTimes()
        {
            if (!ManagerMediator.SystemTimeManager.IsToday(LastTimeTurntable)) {
                RemainTimesTurntable = ManagerMediator.ConfigManager.IdiomConstantsConfig.MaxTimesTurntableEveryDay;
            }
            else {
                RemainTimesTurntable = UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.RemainTimesTurntable;
            }
            LastTimeTurntable = ManagerMediator.SystemTimeManager.ServerTime;
        }

        #endregion 

        #region 存档相关

        /// <summary>
        /// Sets CurrentNum, writes it to the role record and saves.
        /// </summary>
        public void SaveCurrentNum(int num)
        {
            CurrentNum = num;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.CurrentNum = this.CurrentNum;
            this.CurrentNum = num;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.CurrentNum = this.CurrentNum;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        /// <summary>
        /// Adds score to the running CurrentScore rather than replacing it; HighScore is raised and
        /// written only when the new total beats it, e.g. high 500, current 480 + 40 = 520 makes
        /// both 520.
        /// </summary>
        public void SaveScore(int score)
        {
            CurrentScore += score;
            if (CurrentScore > HighScore) {
                HighScore = CurrentScore;
                UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HighScore = HighScore;
            }

            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelScoreSignal.Dispatch();
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.CurrentScore = this.CurrentScore;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        /// <summary>
        /// Returns the first table, in list order, whose Finished() is false, or null when every
        /// table is finished.
        /// </summary>
        public TableData CurrentBuildTable()
        {
            foreach (TableData tableData in TableDatas) {
                if (!tableData.Finished()) return tableData;
            }
            return null;
        }

        /// <summary>
        /// Stores progress and levels up once it reaches the per-level exp. With an exp base of
        /// 100, progress 130 gives Level + 1 and Progress 30. Only one level is gained per call, so
        /// 250 leaves Progress at 150.
        /// </summary>
        public void SavePrgress(int progress)
        {
            Progress = progress;
            // The progress signal fires before the level-up subtraction, so listeners run while
            // Progress still holds the raw value passed in.
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelProgressSignal.Dispatch();
            if (progress >= GetLevelBallExp()) {
                // The countdown is stopped first; the close handler of ShowRedPacket stops it
                // again and opens the level-up panel.
                StopCheckRedPackage();
                ShowRedPacket();
                Progress = progress - GetLevelBallExp();
                Level += 1;
                AllSDKManager.LevelChangeReport("level", Level.ToString());
            }

            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Progress = this.Progress;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Level = this.Level;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TableUnlockingData = this.TableUnlockingData;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        /// <summary>
        /// Blocks UI raycasts, then either hands closeHandler to the red packet manager, to run
        /// when the red envelope closes, or runs it at once, which opens the BallLevelUp panel and
        /// lifts the raycast block.
        /// </summary>
        public void ShowRedPacket()
        {
            Singleton<UIModel>.Instance.UIBlockRaycastShow = true; 

            System.Action closeHandler = () => {
                StopCheckRedPackage();
                ManagerMediator.AudioManager.PlayAudio(AudioId.Win);
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam { UIName = UIDefine.Name.BallLevelUp });
                Singleton<UIModel>.Instance.UIBlockRaycastShow = false;
            };

            // _redTime is computed once, on first call, from the configured red time times 1000,
            // so later config changes are not picked up.
            if (_redTime < 0) {
                _redTime = ConfigManager.AppInfoConfig.GetAppRedTime() * 1000;
            } 

            // Ready only when more than _redTime has passed since LastGetRedPacketTime, e.g. a red
            // time of 60 needs over 60000 server-time units.
            bool isReady = ManagerMediator.SystemTimeManager.ServerTime - LastGetRedPacketTime > _redTime;

            // The packet path needs all four checks: not IsNextVersion, a manager instance,
            // available red cash and the elapsed time; failing any one goes straight to the
            // level-up panel.
            if (!ConfigManager.AppInfoConfig.IsNextVersion() && RedPacketManager.Instance != null && RedPacketManager.Instance.isHaveRedCash && isReady) {
                RedPacketManager.Instance.GetADHandler(true);
                RedPacketManager.Instance.CloseRedEnvelopeAction = closeHandler;
            } else {
                closeHandler();
            }
        }

        /// <summary>
        /// Does nothing while the level-up, end, table or BallGeXingHua panels are open, or after
        /// IsSuccess is set.
        /// </summary>
        public void ShowRedPacketOnBall()
        {
            if (Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallLevelUp) || Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallEnd) || Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallTable) || 
                Singleton<UIModel>.Instance.IsUIActive(UIDefine.Name.BallGeXingHua) )
                 return;
            if (!IsSuccess)
            {
                // Always true here, so this path does not check the red packet interval used by
                // ShowRedPacket.
                bool isReady = true;

                if (!ConfigManager.AppInfoConfig.IsNextVersion() && RedPacketManager.Instance != null && RedPacketManager.Instance.isHaveRedCash && isReady)
                {
                    RedPacketManager.Instance.GetADHandler(true);                  
                }
            }
        }

        /// <summary>
        /// Saves the ball list and checks whether it has reached BallNumsLimit; reaching the limit
        /// ends the round once, playing the lose sound, stopping the red packet countdown and
        /// opening the BallEnd panel.
        /// </summary>
        public void SaveBallData()
        {
            if (IsEnd) {
                return;
            }
            if (BallDatas.Count >= BallNumsLimit) {
                IsEnd = true;
                ManagerMediator.AudioManager.PlayAudio(AudioId.Lose);
                StopCheckRedPackage();
                Singleton<UISignalManager>.Instance.OpenUISignal.Dispatch(new CommandParam { UIName = UIDefine.Name.BallEnd });
            }

            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.BallDatas = BallDatas;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();

            // The ball count signal is skipped only when the list is over the limit; at exactly
            // the limit, e.g. 30 of 30, it still fires.
            if (BallNumsLimit - BallDatas.Count < 0) {
                return;
            }
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelBallNumSignal.Dispatch();
        }

        /// <summary>
        /// Appends the index without checking for duplicates, so buying the same ball twice adds it
        /// twice.
        /// </summary>
        public void SaveHaveBall(int index)
        {
            HaveBall.Add(index);
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveBall = HaveBall;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        public void SaveHaveTableIcon(int index)
        {
            HaveTableIcon.Add(index);            
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveTableIcon = HaveTableIcon;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        public void SaveSelectBall(int index)
        {
            SelectBall = index;
            AllSDKManager.UseSkinReport(SelectBall.ToString());
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectBall = SelectBall;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }


        public void SaveSelectTableIcon(int index)
        {
            SelectTableIcon = index;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectTableIcon = SelectTableIcon;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }


        /// <summary>
        /// Selecting a table also moves PreviewTable to it and reports the choice before saving.
        /// </summary>
        public void SaveSelectTable(int index)
        {
            PreviewTable = SelectTable = index;
            AllSDKManager.UseTableReport(SelectTable.ToString());
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectTable = SelectTable;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        /// <summary>
        /// Unlocks the table at this list index; the index must be within TableDatas.
        /// </summary>
        public void SaveHaveTable(int index)
        {

            TableDatas[index].Unlock();
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveTable = HaveTable;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        public void BuildTable(int tableId)
        {
            // tableId is used as a list index, and each call builds by a fixed step of 10.
            TableDatas[tableId].Build(10);
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TableDatas = TableDatas;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }

        /// <summary>
        /// Clears the round (progress, balls, score, level number) but keeps Level, gold, items and
        /// ownership, then saves and refreshes the ball count, progress and score views.
        /// </summary>
        public void ResetData()
        {
            Progress = 0;
            BallDatas.Clear();
            CurrentScore = 0;
            CurrentNum = Game3DConfig.LevelFrom;
            // SavePrgress(0) writes progress and level to the record before SaveData writes the
            // rest.
            SavePrgress(0);
            SaveData();

            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelBallNumSignal.Dispatch();
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelProgressSignal.Dispatch();
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelScoreSignal.Dispatch();
        }

        /// <summary>
        /// Writes every persisted field from this model to the role record, then saves once.
        /// </summary>
        public void SaveData()
        {
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Gold = this.Gold;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Level = this.Level;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Progress = this.Progress;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.CurrentNum = this.CurrentNum;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.CurrentScore = this.CurrentScore;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HighScore = this.HighScore;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.BallDatas = this.BallDatas;

            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveBall = this.HaveBall;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveTableIcon = this.HaveTableIcon;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectBall = this.SelectBall;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectTableIcon = this.SelectTableIcon;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.HaveTable = this.HaveTable;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.SelectTable = this.SelectTable;

            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.ColorBall = this.ColorBall;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.Boom = this.Boom;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.FirstRedPacketIsGet = FirstRedPacketIsGet;

            // The turntable stamp saved is the current server time, not the LastTimeTurntable
            // field.
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.LastTimeTurntable = ManagerMediator.SystemTimeManager.ServerTime;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.RemainTimesTurntable = RemainTimesTurntable;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TurntableTimes = TurntableTimes;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Role.TurntableRewardTimes = TurntableRewardTimes;
            UnitySingletonPersistent<UnitySDKManager>.Instance.GameRecord.Save();
        }
        #endregion

        /// <summary>
        /// The exp needed per level is the same config base at every level.
        /// </summary>
        public int GetLevelBallExp()
        {
            return ManagerMediator.ConfigManager.IdiomConstantsConfig.BallLevelEXPBase;
        }

        /// <summary>
        /// Adds to coins, color balls or bombs by asset id; the float count is cast to int, so 2.9
        /// adds 2. Other ids change nothing but still save and fire the coin signal.
        /// </summary>
        public void AddItem(int id, float count, int templateId = -1)
        {
            switch (id)
            {
                case (int)Game3D.AssetType.Coin:
                    Gold += (int)count;
                    break;
                case (int)Game3D.AssetType.ColorBall:
                    ColorBall += (int)count;
                    break;
                case (int)Game3D.AssetType.Boom:
                    Boom += (int)count;
                    break;
            }
            SaveData();
            Singleton<BallSignalManager>.Instance.ViewSignalManager.BallSetPanelCoinSignal.Dispatch();
        }

        /// <summary>
        /// Configures and shows the red packet manager; skipped when IsNextVersion is true or no
        /// manager instance exists.
        /// </summary>
        public void RedPckageInit()
        {
            if (ConfigManager.AppInfoConfig.IsNextVersion()) {
                return;
            }

            if (RedPacketManager.Instance == null) {
                return;
            }
            RedPacketManager.Instance.SetWaitOpenTriggerInterval(10);
            int maxCash = IdiomSDKManager.GetRedValue();
            RedPacketManager.Instance.SetMaxCashLimit(maxCash);
            RedPacketManager.Instance.IsOpenLog(true);
            RedPacketManager.Instance.Init(new RedPacketListenerCustom(), ConfigManager.AppInfoConfig.GetAppRedTime() , 10);
            RedPacketManager.Instance.SetGetRedPacketTips(ManagerMediator.TextDict.GetString(TextDictType.GetRedPacketCondition));
            RedPacketManager.Instance.Show();
        }

        public void CheckRedPackage()
        {
            if (RedPacketManager.Instance == null) {
                return;
            }
            RedPacketManager.Instance.CheckRedPacket();
        }

        /// <summary>
        /// Restarts the countdown from now; a LastRedRemainTime of 0 means no saved remainder and
        /// takes the full configured red time, otherwise the leftover time carries over.
        /// </summary>
        public void RestartCheckRedPackageTime()
        {
            LogManager.LogWarning("RestartCheckRedPackageTime");
            LastOperationTime = ManagerMediator.SystemTimeManager.ServerTime;
            LastRedRemainTime = (LastRedRemainTime == 0) ? ConfigManager.AppInfoConfig.GetAppRedTime() : LastRedRemainTime;
            CheckRedPackageByTime();
        }

        public void StopCheckRedPackage()
        {
            LogManager.LogWarning("StopCheckRedPackage");
            Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("CheckRedPackageByTime");
        }

        /// <summary>
        /// Starts a full new countdown, discarding any remainder.
        /// </summary>
        public void OpenRedPackageRestartTime()
        {
            LogManager.LogWarning("OpenRedPackageStopTime");       
            LastRedRemainTime = ConfigManager.AppInfoConfig.GetAppRedTime();
            RestartCheckRedPackageTime();
        }

        /// <summary>
        /// Schedules the next red packet check. endTime is LastOperationTime plus LastRedRemainTime
        /// seconds in milliseconds; with LastOperationTime 1000000 and 30 left, endTime is 1030000.
        /// </summary>
        public void CheckRedPackageByTime()
        {
            // Removing the old timer first keeps only one "CheckRedPackageByTime" entry alive.
            StopCheckRedPackage();
            long endTime = LastOperationTime + LastRedRemainTime * 1000L;

            int remainTime = ManagerMediator.SystemTimeManager.GetCurrentTimeToTargerTime(endTime);
            // When already due, the packet is checked, the start time and full duration are reset,
            // and the method calls itself to schedule the next cycle.
            if (remainTime <= 0) {
                IsPopupBigRedPacket = true;
                CheckRedPacket();
                LastOperationTime = ManagerMediator.SystemTimeManager.ServerTime;
                LastRedRemainTime = ConfigManager.AppInfoConfig.GetAppRedTime();
                CheckRedPackageByTime();
            } else {
                LogManager.LogWarning("CheckRedPackageByTime remainTime,", remainTime, " LastRedRemainTime,", LastRedRemainTime);
                // Each tick saves the remaining seconds in LastRedRemainTime, so a stop and
                // restart resumes from there; at zero the method runs again and takes the due
                // branch.
                Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc("CheckRedPackageByTime", remainTime, (int pTime) => {
                    LastRedRemainTime = pTime;
                    if (pTime <= 0) {
                        CheckRedPackageByTime();
                    }
                });
            }
        }

        /// <summary>
        /// If cash is available and not yet opened by a click, plays the sound, shows the packet
        /// and raises "addbuff" with the red buff type; without cash it asks the manager to check
        /// again.
        /// </summary>
        private void CheckRedPacket()
        {
            if (ConfigManager.AppInfoConfig.IsNextVersion()) {
                return;
            }
            if (RedPacketManager.Instance.isHaveRedCash) {
                if (!RedPacketManager.Instance.IsClickOpen) {
                    ManagerMediator.AudioManager.PlayAudio(AudioId.HongBaoLaiLa);
                    RedPacketManager.Instance.GetADHandler(false);
                    LogManager.LogError("checkbytime add buff");

                    ArrayList tmpList = new ArrayList();
                    tmpList.Add(Game3D.constants.BallBuffType.red);
                    NResponder.Instance.dispatchEvent("addbuff", tmpList);
                }
            } else {
                RedPacketManager.Instance.CheckRedPacket();
            }
        }

        /// <summary>
        /// Replaces any pending retry with a new 10-unit countdown that calls CheckRedPacket when
        /// it reaches zero.
        /// </summary>
        public void NoRedPackCheck()
        {
            LogManager.LogWarning("server return no have redpacket, request again");
            Singleton<CountDownTimeManager>.Instance.RemoveFromTimeCalc("NoRedCheckRedPackageByTime");
            Singleton<CountDownTimeManager>.Instance.AddEveryDelegateToTimeCalc("NoRedCheckRedPackageByTime", 10, (int pTime) => {
                if (pTime <= 0) {
                    CheckRedPacket();
                }
            });
        }

        public void NoHaveRedPackRequest()
        {
        }

        /// <summary>
        /// Every third call resets the counter and shows an interstitial if one is ready, otherwise
        /// starts loading one; calls 1 and 2 only count.
        /// </summary>
        public void AddCloseOpenTime() {
            CloseRedPacketTimes += 1;
            if (CloseRedPacketTimes == 3) {
                CloseRedPacketTimes = 0;
                if (IdiomSDKManager.readyInterstitialAd()) {
                    AllSDKManager.FullScreenReport("show", "closeRed");
                    IdiomSDKManager.showInterstitalAdNow();
                }else {
                    LogManager.Log("====dont have interstitialAd====");
                    IdiomSDKManager.loadInterstitialAd(null);
                }
            }
        }

        /// <summary>
        /// -1 marks the red time as not yet computed; ShowRedPacket fills it.
        /// </summary>
        private int _redTime = -1;
        /// <summary>
        /// Draws a weighted random turntable row. random lies in [0, WeightTotle); the running sum
        /// of positive weights picks the first row whose sum exceeds it. With weights 10, 0, 30 and
        /// random 25, the sums are 10 then 40, so the third row wins. The returned index is
        /// TemplateId minus one.
        /// </summary>
        public int GetTurntableIndex() {
            int index = -1;
            // Repeats while no row was picked or the row at index + 1 has no positive weight, e.g.
            // when random is not below the sum of positive weights.
            while (index == -1 || ManagerMediator.DataManager.GetTableData<TableTemplateZhuanPan>(index + 1).Weight <= 0) {
                int random = Random.Range(0, TableTemplateZhuanPan.WeightTotle);
                int wight = 0;
                bool isDone = false;
                ManagerMediator.DataManager.TableTemplatesForeach((TableTemplateZhuanPan tableRow) => {
                    // Rows with zero or negative weight are skipped and never chosen.
                    if (tableRow.Weight <= 0) {
                        return;
                    }
                    wight += tableRow.Weight;
                    // isDone keeps the first match; later rows still add to the sum but cannot
                    // change the index.
                    if (!isDone && wight > random) {
                        index = tableRow.TemplateId - 1;
                        isDone = true;
                    }
                }, null);
            }
            return index;
        }
    }
}
