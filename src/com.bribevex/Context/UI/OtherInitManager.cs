/*
 * An empty coroutine: TaskPush yields nothing and finishes on its first step, whatever view is
 * passed.
 */
using System.Collections;
using com.bribevex.Common;

namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 功能解锁界面打开后的预加载推送；本游戏没有按功能解锁的界面（UIConfig.GetLockModuleUIConfigs 为空），没有要推送的
    /// </summary>
    public class OtherInitManager : Singleton<OtherInitManager>
    {
        public IEnumerator TaskPush(UIView uiView)
        {
            yield break;
        }
    }
}
