using com.bribevex.Common;
using com.bribevex.GameLogic;
using com.bribevex.SDK.Audio;

namespace com.bribevex
{
    // 各管理器的统一访问入口
    public static class ManagerMediator
    {
        public static TaskQueueManager TaskQueueManager
        {
            get { return Singleton<TaskQueueManager>.Instance; }
        }

        public static AudioManager AudioManager
        {
            get { return Singleton<AudioManager>.Instance; }
        }
    }
}
