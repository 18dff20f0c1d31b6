/*
 * Static shortcuts to the game's manager singletons. Each property reads the instance on every
 * access instead of caching it. GameRecord alone is reached through UnitySDKManager, which holds
 * the save data.
 */
using com.bribevex.Common;
using com.bribevex.GameLogic;
using com.bribevex.SDK.Audio;

namespace com.bribevex
{
    // 各管理器的统一访问入口
    public static class ManagerMediator
    {
        /// <summary>
        /// CommonManager ticks the queue through this property, and AntiAddictionManager schedules
        /// its minute counter here, so both reach the same
        /// Singleton&lt;TaskQueueManager&gt;.Instance.
        /// </summary>
        public static TaskQueueManager TaskQueueManager
        {
            get { return Singleton<TaskQueueManager>.Instance; }
        }

        public static AudioManager AudioManager
        {
            get { return Singleton<AudioManager>.Instance; }
        }

        public static DataManager DataManager
        {
            get { return Singleton<DataManager>.Instance; }
        }

        public static ConfigManager ConfigManager
        {
            get { return Singleton<ConfigManager>.Instance; }
        }

        public static TextDict TextDict
        {
            get { return Singleton<TextDict>.Instance; }
        }

        public static SDK.ScreenDevice ScreenDevice
        {
            get { return Singleton<SDK.ScreenDevice>.Instance; }
        }

        public static SDK.UI.UIDynamicEffectManager UIDynamicEffectManager
        {
            get { return Singleton<SDK.UI.UIDynamicEffectManager>.Instance; }
        }

        public static SDK.ActorObjectManager ActorObjectManager
        {
            get { return Singleton<SDK.ActorObjectManager>.Instance; }
        }

        public static SDK.UIModelPreloadedPrefabPoolManager UIModelPreloadedPrefabPoolManager
        {
            get { return Singleton<SDK.UIModelPreloadedPrefabPoolManager>.Instance; }
        }

        // 存档只有一份：由 UnitySDKManager 持有
        public static GameRecord GameRecord
        {
            // Unlike the other properties, this reads a member of the persistent UnitySDKManager
            // singleton rather than a Singleton<T> of the record type itself.
            get { return UnitySingletonPersistent<SDK.UnitySDKManager>.Instance.GameRecord; }
        }

        /// <summary>
        /// AntiAddictionManager takes its server time and day checks from this manager.
        /// </summary>
        public static SystemTimeManager SystemTimeManager
        {
            get { return Singleton<SystemTimeManager>.Instance; }
        }

        public static DailyRefreshTimeManager DailyRefreshTimeManager
        {
            get { return Singleton<DailyRefreshTimeManager>.Instance; }
        }

        public static CentreServerDailyRefreshTimeManager CentreServerDailyRefreshTimeManager
        {
            get { return Singleton<CentreServerDailyRefreshTimeManager>.Instance; }
        }
    }
}
