/*
 * Serializable holder for game constants read as JSON data: the daily turntable limit, skin and
 * table unlock prices, experience per level and bonus box settings. The comma-separated values are
 * stored as plain text and must be split by whoever reads them.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 对应IdiomConstantsConfig.xml：游戏常量
    /// </summary>
    [Serializable]
    public class IdiomConstantsConfig
        : JsonData
    {
        public int MaxTimesTurntableEveryDay;   // 每天转盘次数
        public string UnlockBallCostGold;       // 解锁球皮肤价格，逗号分隔
        public string UnlockTable;              // 解锁球桌等级，逗号分隔
        public int BallLevelEXPBase;            // 每级经验
        public string Table1UnlockPrice;        // 球桌建造各部分价格，逗号分隔
        public string Table2UnlockPrice;
        public string Table3UnlockPrice;
        public string Table4UnlockPrice;
        public string Table5UnlockPrice;
        public string Table6UnlockPrice;
        public int Extra_Box_Luck_Draw_NUM;     // 转几次开一个宝箱
        public int Extra_Box_Reward_Gold;       // 宝箱金币
    }
}
