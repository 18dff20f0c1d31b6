/*
 * Persistent singleton that owns one lazily created GameRecord. Init logs the last account, which
 * creates the record if nothing has read it before. FixedTick has an empty body.
 */
using com.bribevex.Common;

namespace com.bribevex.SDK
{
    /// <summary>
    /// Unity侧的SDK管理器：持有唯一的存档（GameRecord）
    /// </summary>
    public class UnitySDKManager : UnitySingletonPersistent<UnitySDKManager>
    {
        private GameRecord _gameRecord;

        // 第一次访问时从PlayerPrefs读取；ManagerMediator.GameRecord也是这一份
        public GameRecord GameRecord
        {
            get
            {
                // Created on first read and reused for the rest of this object's life.
                if (null == _gameRecord)
                {
                    _gameRecord = new GameRecord();
                }
                return _gameRecord;
            }
        }

        public void Init()
        {
            LogManager.Log("UnitySDKManager Init, last account: ", GameRecord.System.LastAccount);
        }

        // 安卓上没有需要逐帧驱动的SDK
        public void Tick(float deltaTimeInSecond)
        {
        }

        public void FixedTick(float deltaTimeInSecond)
        {
        }
    }
}
