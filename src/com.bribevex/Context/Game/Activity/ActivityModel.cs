/*
 * State for the phone-credit activity: the last sign-in time, days signed, draws used and two
 * fragment balances. Remaining draws are derived as days signed minus draws used.
 * HaveChouJiangTimes changes only through SetChouJiangNums and Clear, so it must be recomputed
 * after the sign or draw counts change. InitMessage asks the server for the data.
 */
using System;
using com.bribevex.Common;
using com.bribevex.Context.Game.Ball;

namespace com.bribevex.Context.Game.Activity
{
    /// <summary>
    /// 活动模型：话费活动（签到得碎片，每签到一天得一次抽奖），数据由服务器下发
    /// </summary>
    public class ActivityModel : Singleton<ActivityModel>, IModelSingleton
    {
        // 上次签到时间（毫秒）
        public long phoneSignMs;
        // 已签到天数
        public int phoneSignDay;
        // 已抽奖次数
        public int phoneDrawCount;
        // 红包碎片
        public int RedChip;
        // 话费碎片
        public int PhoneChip;

        // 剩余抽奖次数
        public int HaveChouJiangTimes { get; private set; }

        public void Init()
        {
            LogManager.Log("ActivityModel Init");
        }

        /// <summary>
        /// Resets every field to zero, including the derived draw count.
        /// </summary>
        public void Clear()
        {
            phoneSignMs = 0;
            phoneSignDay = 0;
            phoneDrawCount = 0;
            RedChip = 0;
            PhoneChip = 0;
            HaveChouJiangTimes = 0;
        }

        public void OnLoadData()
        {
            LogManager.Log("ActivityModel OnLoadData");
        }

        /// <summary>
        /// These lifecycle hooks do nothing for this model.
        /// </summary>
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

        /// <summary>
        /// 向服务器请求话费活动的数据，回复由 ChipHandleMessage 处理
        /// </summary>
        public void InitMessage()
        {
            // The request carries the player's ball level.
            ChipHandleMessage.SendPhoneInitMsg(Singleton<BallModel>.Instance.Level);
        }

        /// <summary>
        /// 服务器数据到达后计算派生数据
        /// </summary>
        public void LoadData()
        {
            SetChouJiangNums();
        }

        /// <summary>
        /// 记下本次抽奖时间
        /// </summary>
        public void SaveData()
        {
            // Stores the current server time on the role record and saves the record at once.
            ManagerMediator.GameRecord.Role.LastGetChouJiangTime = ManagerMediator.SystemTimeManager.ServerTime;
            ManagerMediator.GameRecord.SaveRole();
        }

        public void SetChouJiangNums()
        {
            // Example: 5 days signed and 3 draws give 2; if draws exceed days, the result stays 0.
            HaveChouJiangTimes = Math.Max(0, phoneSignDay - phoneDrawCount);
        }

        public void AddItem(ItemType itemType, int count)
        {
            // Only the two fragment types change a balance, and any other item is logged and
            // ignored. A negative count lowers the balance.
            switch (itemType)
            {
                case ItemType.PHONE_CHIP:
                    PhoneChip += count;
                    break;
                case ItemType.RED_PACK_CHIP:
                    RedChip += count;
                    break;
                default:
                    LogManager.LogError("ActivityModel.AddItem: not an activity item ", itemType);
                    break;
            }
        }
    }
}
