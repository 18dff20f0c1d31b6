/*
 * Handles startup loading and per-frame driving. InitAsync waits for DataManager to finish
 * loading, and Tick advances the task queue, the countdowns and the system time, in that order, by
 * the same delta.
 */
using System.Collections;
using com.bribevex.Common;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 公共管理器：启动时加载表格和配置，每帧驱动任务队列、倒计时和系统时间
    /// </summary>
    public class CommonManager : Singleton<CommonManager>
    {
        public readonly HttpManager HttpManager = new HttpManager();

        public IEnumerator InitAsync()
        {
            yield return ManagerMediator.DataManager.InitAsync();
        }

        public void Tick(float deltaTimeInSecond)
        {
            ManagerMediator.TaskQueueManager.Tick(deltaTimeInSecond);
            Singleton<CountDownTimeManager>.Instance.Tick(deltaTimeInSecond);
            ManagerMediator.SystemTimeManager.Tick(deltaTimeInSecond);
        }
    }
}
