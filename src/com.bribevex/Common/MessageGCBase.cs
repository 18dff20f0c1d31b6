/*
 * Declares the server-to-client reply messages. Each one inherits errorCode from ActivityGCBase
 * and exposes its payload as public fields. ChipHandleMessage picks a HandleMessage overload by
 * reply type and copies fields such as signDay, signMs and serverTime straight into ActivityModel,
 * so field names and types here shape what those handlers read. Amounts use mixed widths across
 * replies: gold is long in some and int in others. Several replies also share identical field sets
 * while remaining separate types.
 */
using System.Collections.Generic;
using com.bribevex.Context.Game.Activity.ActivityInfo;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>Class ActivityGCBase.客户端 ActivityGCBase。</summary>
    public class ActivityGCBase
    {
        private com.bribevex.SDK.Http.Message message;
        public void SetMessage(byte[] bytes)
        {
        }

        /// <summary>错误码</summary>
        public int errorCode;
    }

    /// <summary>Class GCPlayerLogin.客户端 GCPlayerLogin。</summary>
    public class GCPlayerLogin : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>红包Id</summary>
        public string redPackId;

        /// <summary>玩家名字</summary>
        public string name;

        /// <summary>玩家等级</summary>
        public int level;

        /// <summary>玩家头像</summary>
        public string icon;

        /// <summary>玩家金币数</summary>
        public long gold;

        /// <summary>服务器时间</summary>
        public long serverTime;

        /// <summary>展示房租</summary>
        public bool showRent;

        /// <summary>离线收租额</summary>
        public long garageRent;

        /// <summary>
        /// The login reply nests a PiggyBank object alongside its flat player fields.
        /// </summary>
        public PiggyBank piggyBank;

        /// <summary>
        /// money is an int next to the long gold above, so it tops out at 2,147,483,647 while gold
        /// can reach about 9.2e18.
        /// </summary>
        public int money;
        /// <summary>
        /// bonus arrives as a string, not a number, so any arithmetic on it needs parsing first.
        /// </summary>
        public string bonus;
    }

    /// <summary>Class GCGarageLevelUp.客户端 GCGarageLevelUp。</summary>
    public class GCGarageLevelUp : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>玩家金币数</summary>
        public long gold;

        /// <summary>升级车库等级</summary>
        public int level;

        /// <summary>车辆Id</summary>
        public int carId;

        /// <summary>升级车库奖励的金币</summary>
        public int rewardGold;

        /// <summary>升级车库奖励的现金豆</summary>
        public int rewardCoin;

        /// <summary>触发量</summary>
        public int triggerAmount;
    }

    /// <summary>Class GCGarageRent.客户端 GCGarageRent。</summary>
    public class GCGarageRent : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>车库调整的也租金额</summary>
        public int goldRent;

        /// <summary>触发量</summary>
        public int triggerAmount;

        /// <summary>玩家上次调整租金的时间戳</summary>
        public long lastRentMs;

        /// <summary>
        /// The same List&lt;TaskData&gt; field named piggyBankTaskData recurs in GCGarageRent,
        /// GCVedioRedPacket, GCReceiveTimeGold, GCReceiveVideoGold and GCOnlineTime, so the list
        /// has one shape across all five replies.
        /// </summary>
        public List<TaskData> piggyBankTaskData;
    }

    /// <summary>Class GCVedioRedPacket.客户端 GCVedioRedPacket。</summary>
    public class GCVedioRedPacket : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>获得的红包额度</summary>
        public int amount;

        /// <summary>
        /// Same task-list field as in GCGarageRent, delivered together with the red-packet amount.
        /// </summary>
        public List<TaskData> piggyBankTaskData;
    }

    /// <summary>Class GCGarageFixedRent.客户端 GCGarageFixedRent。</summary>
    public class GCGarageFixedRent : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>玩家获得的金币</summary>
        public int gold;

        /// <summary>观看视频次数</summary>
        public int triggerAmount;

        /// <summary>领取房租的次数</summary>
        public int rentCollectionGoldCount;
    }

    /// <summary>Class GCGarageRentTimeBuff.客户端 GCGarageRentTimeBuff。</summary>
    public class GCGarageRentTimeBuff : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>领取房租并提升倍数的次数</summary>
        public int rentBuffCount;

        /// <summary>提升倍数的开始时间戳，毫秒</summary>
        public long rentBuffStartMs;
    }

    /// <summary>Class GCCarZhaoMu.客户端 GCCarZhaoMu。</summary>
    public class GCCarZhaoMu : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>购买车辆的Level</summary>
        public int level;

        /// <summary>购买车辆的模板Id</summary>
        public int templateId;

        /// <summary>购买车辆的CarId</summary>
        public int carId;
    }

    /// <summary>Class GCReceiveLevelUpRedPack.客户端 GCReceiveLevelUpRedPack。</summary>
    public class GCReceiveLevelUpRedPack : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>领取随机红包的等级</summary>
        public int receiveLevel;

        /// <summary>红包额度</summary>
        public int amount;
    }

    /// <summary>Class GCReceiveRandomGold.客户端 GCReceiveRandomGold。</summary>
    public class GCReceiveRandomGold : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>
        /// type is a plain string with no set of values defined here; it comes alongside amount and
        /// the running receiveRandomGoldCount.
        /// </summary>
        public string type;

        /// <summary>玩家金币</summary>
        public int amount;

        /// <summary>领取随机金币次数</summary>
        public int receiveRandomGoldCount;
    }

    /// <summary>Class GCReceiveTimeGold.客户端 GCReceiveTimeGold。</summary>
    public class GCReceiveTimeGold : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>领取金额</summary>
        public int gold;

        /// <summary>领取时间奖励次数</summary>
        public int receiveGoldCount;

        /// <summary>领取时间奖励时间戳</summary>
        public long receiveGoldMs;

        /// <summary>
        /// videoGold is an int here but a long in GCReceiveVideoGold, so a variable shared by both
        /// needs to be long to hold either value.
        /// </summary>
        public int videoGold;

        /// <summary>
        /// Same piggyBankTaskData list as the other time, video and rent replies.
        /// </summary>
        public List<TaskData> piggyBankTaskData;
    }

    /// <summary>Class GCReceiveVideoGold.客户端 GCReceiveVideoGold。</summary>
    public class GCReceiveVideoGold : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>视频奖励次数</summary>
        public int videoRewardCount;

        /// <summary>奖励视频获得的金币</summary>
        public long videoGold;

        /// <summary>
        /// Same piggyBankTaskData list; here it sits beside a long videoGold.
        /// </summary>
        public List<TaskData> piggyBankTaskData;
    }

    /// <summary>Class GCLuckyZhuanPan.客户端 GCLuckyZhuanPan。</summary>
    public class GCLuckyZhuanPan : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>转盘对应Id</summary>
        public int templateId;

        /// <summary>转盘奖励值</summary>
        public int rewardValue;

        /// <summary>转盘消耗体力值</summary>
        public int energy;

        /// <summary>体力开始恢复时间</summary>
        public long energyRecoverMs;
    }

    /// <summary>Class GCDailyBonus.客户端 GCDailyBonus。</summary>
    public class GCDailyBonus : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>昨日奖励</summary>
        public double yesterdayBonus;

        /// <summary>奖励总额</summary>
        public double historyBonus;

        /// <summary>当前时间的奖金额</summary>
        public float bonus;

        /// <summary>分钱人数</summary>
        public int bonusPerson;

        /// <summary>新人人数</summary>
        public int newPerson;

        /// <summary>等待人数</summary>
        public int waitPerson;

        /// <summary>进度条</summary>
        public float bonusProgress;

        /// <summary>前三名状态</summary>
        public RankList[] newRankList;
    }

    /// <summary>Class GCReceiveTriggerRedPack.客户端 GCReceiveTriggerRedPack。</summary>
    public class GCReceiveTriggerRedPack : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>领取随机红包的等级</summary>
        public int receiveLevel;

        /// <summary>红包金额</summary>
        public int amount;
    }

    /// <summary>Class GCReceiveEnergy.客户端 GCReceiveEnergy。</summary>
    public class GCReceiveEnergy : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>领取体力值</summary>
        public int energy;

        /// <summary>获得总的体力值</summary>
        public int totalEnergy;

        /// <summary>恢复体力的时间戳</summary>
        public long energyRecoverMs;
    }

    /// <summary>Class GCReceiveOnceRedPack.客户端 GCReceiveOnceRedPack。</summary>
    public class GCReceiveOnceRedPack : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>领取对应等级</summary>
        public int receiveLevel;

        /// <summary>领取红包额度</summary>
        public int amount;
    }

    /// <summary>Class GCShowRedPackAmount.客户端 GCShowRedPackAmount。</summary>
    public class GCShowRedPackAmount : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>红包额度</summary>
        public int amount;

        /// <summary>红包类型</summary>
        public string receiveType;
    }

    /// <summary>Class GCRent.客户端 GCRent。</summary>
    public class GCRent : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>玩家收租的额度</summary>
        public int rentMoney;

        /// <summary>玩家金币</summary>
        public int money;

        /// <summary>玩家车库等级</summary>
        public int level;

        /// <summary>收租加速的时间戳</summary>
        public TimeData timeData;
    }

    /// <summary>Class GCSetRaiseRent.客户端 GCSetRaiseRent。</summary>
    public class GCSetRaiseRent : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>升租的时间戳</summary>
        public TimeData timeData;

        /// <summary>
        /// GCSetRaiseRent and GCGetRaiseRent both carry a List&lt;RaiseRentData&gt; under the same
        /// field name, so the list has the same shape in both replies.
        /// </summary>
        public List<RaiseRentData> raiseRentData;
    }

    /// <summary>Class GCGetRaiseRent.客户端 GCGetRaiseRent。</summary>
    public class GCGetRaiseRent : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>玩家的租金额度</summary>
        public int rentMoney;

        /// <summary>玩家金币</summary>
        public int money;

        /// <summary>玩家等级</summary>
        public int level;
        /// <summary>
        /// Same raiseRentData list as GCSetRaiseRent, here together with rentMoney, money and
        /// level.
        /// </summary>
        public List<RaiseRentData> raiseRentData;
    }

    /// <summary>Class GCReceiveTask.客户端 GCReceiveTask。</summary>
    public class GCReceiveTask : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>玩家租金数额</summary>
        public int rentMoney;

        /// <summary>玩家金币</summary>
        public int money;

        /// <summary>玩家等级</summary>
        public int level;

        /// <summary>
        /// taskData is a different field from piggyBankTaskData, although both are
        /// List&lt;TaskData&gt;, so the two task lists are not interchangeable by name.
        /// </summary>
        public List<TaskData> taskData;
    }

    /// <summary>Class GCVideoRent.客户端 GCVideoRent。</summary>
    public class GCVideoRent : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>玩家租金数额</summary>
        public int rentMoney;

        /// <summary>玩家金币</summary>
        public int money;

        /// <summary>玩家等级</summary>
        public int level;
    }

    /// <summary>Class GCOnlineTime.客户端 GCOnlineTime。</summary>
    public class GCOnlineTime : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>今日最长在线毫秒</summary>
        public long todayOnlineLongestMs;

        /// <summary>
        /// Same piggyBankTaskData list, delivered with the longest online time for the day in
        /// milliseconds.
        /// </summary>
        public List<TaskData> piggyBankTaskData;
    }

    /// <summary>Class GCWelComeXingYe.客户端 GCWelComeXingYe。</summary>
    public class GCWelComeXingYe : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>迎财神时间戳</summary>
        public long greetWealthMs;

        /// <summary>金币奖励</summary>
        public int amount;
    }

    /// <summary>Class GCPhoneInit.客户端 GCPhoneInit。</summary>
    public class GCPhoneInit : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>签到天数</summary>
        public int signDay;

        /// <summary>签到时间戳</summary>
        public long signMs;

        /// <summary>抽奖次数</summary>
        public int drawCount;

        /// <summary>红包碎片</summary>
        public int redPackChip;

        /// <summary>手机碎片</summary>
        public int phoneChip;

        /// <summary>服务器时间</summary>
        public long serverTime;
    }

    /// <summary>Class GCPhoneSign.客户端 GCPhoneSign。</summary>
    public class GCPhoneSign : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>现金豆数量</summary>
        public int rewardNum;

        /// <summary>签到的天数</summary>
        public int signDay;

        /// <summary>签到的时间戳</summary>
        public long signMs;
    }

    /// <summary>Class GCPhoneDraw.客户端 GCPhoneDraw。</summary>
    public class GCPhoneDraw : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>奖励类型</summary>
        public string rewardType;

        /// <summary>奖励额度</summary>
        public int rewardNum;

        /// <summary>抽奖位置</summary>
        public int pos;
    }

    /// <summary>Class GCServerGiftInit.客户端 GCServerGiftInit。</summary>
    public class GCServerGiftInit : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>任务进度</summary>
        public List<ServerDailyTaskData> progress;

        /// <summary>已领取奖励的任务ID列表</summary>
        public List<int> receivedIds;

        /// <summary>领取红包的额度</summary>
        public int rewardNum;

        /// <summary>领取红包时间戳</summary>
        public long createTime;
    }

    /// <summary>Class GCServerGift.客户端 GCServerGift。</summary>
    public class GCServerGift : ActivityGCBase
    {
        /// <summary>玩家Id</summary>
        public int playerId;

        /// <summary>任务进度</summary>
        public List<ServerDailyTaskData> progress;

        /// <summary>已领取奖励的任务ID列表</summary>
        public List<int> receivedIds;

        /// <summary>领取红包的额度</summary>
        public int rewardNum;

        /// <summary>领取红包时间戳</summary>
        public long createTime;
    }

    /// <summary>
    /// This and the following replies also inherit errorCode from ActivityGCBase, like every class
    /// above.
    /// </summary>
    public class GCNewerAward : ActivityGCBase
    {
        /// <summary>
        /// 玩家Id
        /// </summary>
        public int playerId;

        /// <summary>
        /// Both round values arrive in the same reply; nothing shown derives nextRound from round
        /// on the client.
        /// </summary>
        public int round;
        public int nextRound;

        /// <summary>
        /// 可领取的奖励数据
        /// </summary>
        public List<NewerAwardProgress> drawData;
    }

    /// <summary>
    /// Carries only playerId besides the inherited errorCode, so a handler gets no other values
    /// from it.
    /// </summary>
    public class GCNewerAwardProgress : ActivityGCBase
    {
        /// <summary>
        /// 玩家Id
        /// </summary>
        public int playerId;
    }

    /// <summary>
    /// The record list is typed List&lt;NewerAwardRecord&gt;, distinct from the NewerAwardProgress
    /// entries in GCNewerAward.drawData.
    /// </summary>
    public class GCNewerAwardRecord : ActivityGCBase
    {
        /// <summary>
        /// 玩家Id
        /// </summary>
        public int playerId;

        /// <summary>
        /// 获得的奖励记录列表
        /// </summary>
        public List<NewerAwardRecord> records;
    }

    /// <summary>
    /// The initial random-event reply carries a count, an id and a value for the renter event, plus
    /// a long gold.
    /// </summary>
    public class GCRandomEventInit : ActivityGCBase
    {
        public int playerId;

        public int renterEventCount;

        public int renterEventId;

        public int renterEventValue;

        /// <summary>
        /// gold is long in all three random-event replies, matching GCPlayerLogin.gold rather than
        /// the int gold fields elsewhere.
        /// </summary>
        public long gold;
    }

    /// <summary>
    /// Carries only gold besides playerId.
    /// </summary>
    public class GCRandomEventKouGold : ActivityGCBase
    {
        public int playerId;

        public long gold;
    }

    /// <summary>
    /// Repeats the renterEventId and renterEventValue fields of GCRandomEventInit but has no
    /// renterEventCount.
    /// </summary>
    public class GCRandomEventResult : ActivityGCBase
    {
        public int playerId;

        public int renterEventId;

        public int renterEventValue;

        public long gold;
    }

    /// <summary>
    /// The info reply carries a list of RedPacketRecordVO entries, while the share reply below
    /// carries a single one.
    /// </summary>
    public class GCHundredCashInfo : ActivityGCBase
    {
        public int playerId;

        public int money;

        public int friendNum;

        public List<RedPacketRecordVO> records;
    }

    public class GCHundredCashShare : ActivityGCBase
    {
        public int playerId;

        public int money;

        public int totalMoney;

        /// <summary>
        /// A single record here, of the same type as the entries in GCHundredCashInfo.records.
        /// </summary>
        public RedPacketRecordVO record;
    }

    /// <summary>
    /// The friend init reply bundles several lists: friends as FriendRec, money records as
    /// RedPacketRecordVO, and template ids as plain ints, plus one FriendVO and money.
    /// </summary>
    public class GCFriendInit : ActivityGCBase
    {
        public int playerId;

        public List<FriendRec> friendList;

        public List<RedPacketRecordVO> moneyRecords;

        public FriendVO friendVO;

        /// <summary>
        /// Despite its singular name, cashOutTemplateId is a List&lt;int&gt; and can hold any
        /// number of ids.
        /// </summary>
        public List<int> cashOutTemplateId;

        public int money;
    }

    public class GCFriendInviteSuccess : ActivityGCBase
    {
        public int playerId;

        /// <summary>
        /// Despite its name, friendList holds a single FriendEntity, not a list.
        /// </summary>
        public FriendEntity friendList;
    }

    /// <summary>
    /// The exchange reply returns both exchange counters and the reward; casinoVideoExchangeMs is a
    /// long millisecond timestamp like the other Ms fields.
    /// </summary>
    public class GCCasinoCoinExchange : ActivityGCBase
    {
        public int playerId;

        public int casinoGoldExchangeCount;

        public int casinoVideoExchangeCount;

        public long casinoVideoExchangeMs;

        public int rewardCoin;
    }

    public class GCCasinoCoinBet : ActivityGCBase
    {
        public int playerId;

        /// <summary>
        /// The bet outcome is a bool, carried beside the coin reward, the video reward and the
        /// resulting coin value.
        /// </summary>
        public bool betResult;

        public int rewardCoin;

        public int casinoVideoReward;

        public int coin;
    }

    /// <summary>
    /// Repeats the casinoVideoReward and coin fields of GCCasinoCoinBet and adds the bet-video
    /// reward count.
    /// </summary>
    public class GCCasinoCoinBetVideo : ActivityGCBase
    {
        public int playerId;

        public int casinoVideoReward;

        public int casinoBetVideoRewardCount;

        public int coin;
    }

    public class GCRankInit : ActivityGCBase
    {
        public int playerId;

        /// <summary>
        /// rankList holds RankData entries, unlike GCDailyBonus, whose newRankList is a RankList
        /// array.
        /// </summary>
        public List<RankData> rankList;
    }

    /// <summary>
    /// The sign and appointment times are long millisecond timestamps, consistent with the other Ms
    /// fields in these replies.
    /// </summary>
    public class GCRedPacketSign : ActivityGCBase
    {
        public int playerId;

        /// <summary>
        /// 每日签到完成总次数
        /// </summary>
        public int redPacketSignCount;

        /// <summary>
        /// 签到完成时间
        /// </summary>
        public long redPacketSignMs;

        /// <summary>
        /// 预约成功时间
        /// </summary>
        public long redPacketAppointmentMs;
    }

    /// <summary>
    /// The reward is described by a string rewardType with an int rewardAmount, the same pairing as
    /// GCPhoneDraw; gold stays long.
    /// </summary>
    public class GCRedPacketLuck : ActivityGCBase
    {
        public int playerId;

        public int redPacketSignLuckCount;

        public int redPacketAppointmentLuckCount;

        public long gold;

        public int rewardAmount;

        public string rewardType;
    }

    public class GCRedPacketRecord : ActivityGCBase
    {
        public int playerId;

        /// <summary>
        /// Same RedPacketRecordVO list type as GCHundredCashInfo and GCFriendInit.moneyRecords.
        /// </summary>
        public List<RedPacketRecordVO> records;
    }
}
