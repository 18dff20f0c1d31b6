/*
 * Contract for actor controllers that are created first and instantiate their model later in a
 * coroutine.
 */
using System.Collections;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 演员控制器：创建后再异步实例化模型
    /// </summary>
    public interface IActorController
    {
        IEnumerator InstantiateAsync(bool isActive, PrefabPoolManager prefabPoolManager, PrefabPoolManager.PrefabPriority priority);
    }
}
