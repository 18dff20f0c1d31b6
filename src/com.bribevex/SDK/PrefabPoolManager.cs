/*
 * Loads a prefab from Resources by path and instantiates it under a parent. A missing prefab logs
 * an error and returns null.
 */
using UnityEngine;
using com.bribevex.Common;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 预制池：按资源路径加载预制（加载结果由 Resources 缓存）并实例化
    /// </summary>
    public class PrefabPoolManager
    {
        // 加载优先级（资源同步加载，优先级不影响顺序）
        public enum PrefabPriority
        {
            /// <summary>
            /// The only priority value.
            /// </summary>
            High,
        }

        public GameObject Instantiate(string resourcePath, Transform parent)
        {
            GameObject prefab = Resources.Load<GameObject>(resourcePath);
            if (null == prefab)
            {
                LogManager.LogError("无法加载", resourcePath);
                return null;
            }
            return Object.Instantiate(prefab, parent);
        }
    }
}
