/*
 * Loader that instantiates a Resources prefab under a parent and keeps the instance. Releasing it
 * through AbstractResourceLoader.Release destroys that instance.
 */
using com.bribevex.Common;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 加载预设并在 parent 下实例化；释放时销毁实例
    /// </summary>
    public class RInstancePrefabLoader : AbstractResourceLoader
    {
        public GameObject InstanceAsset { get; private set; }

        /// <summary>
        /// 预设不存在时返回 null（isSync：Resources 总是同步加载）
        /// </summary>
        public static RInstancePrefabLoader Load(string path, bool isSync, Transform parent)
        {
            var prefab = Resources.Load<GameObject>(path);
            if (null == prefab)
            {
                LogManager.LogError("Can't load prefab ", path);
                // A missing prefab yields null rather than a failed loader, so callers must check
                // the result.
                return null;
            }
            var instance = Object.Instantiate(prefab, parent);
            return new RInstancePrefabLoader { InstanceAsset = instance, IsSuccess = null != instance };
        }

        protected override void OnRelease()
        {
            if (null != InstanceAsset)
            {
                // Destroy is deferred to the end of the frame, but InstanceAsset is cleared at
                // once.
                Object.Destroy(InstanceAsset);
            }
            InstanceAsset = null;
        }
    }
}
