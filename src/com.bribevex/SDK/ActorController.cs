/*
 * Keeps where and how one actor model should appear, then creates it on demand. The constructor
 * only stores the prefab path, the parent and an optional placement. InstantiateAsync creates the
 * object through a PrefabPoolManager, applies the placement and sets its active state, and
 * DestroyImmediately removes it again.
 */
using System.Collections;
using UnityEngine;
using com.bribevex.SDK.UI;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 演员控制器：记下预制路径、父节点和摆放数据，实例化后持有模型
    /// </summary>
    public class ActorController : IActorController
    {
        private readonly string _prefabResourcePath;
        private readonly Transform _parent;
        private readonly TransformHelper.TransformData _transformData;

        public Transform Transform { get; private set; }

        public ActorController(string prefabResourcePath, Transform parent, TransformHelper.TransformData transformData)
        {
            _prefabResourcePath = prefabResourcePath;
            _parent = parent;
            _transformData = transformData;
        }

        public IEnumerator InstantiateAsync(bool isActive, PrefabPoolManager prefabPoolManager, PrefabPoolManager.PrefabPriority priority)
        {
            // If the prefab cannot be created, the coroutine ends early and Transform keeps its
            // previous value.
            GameObject go = prefabPoolManager.Instantiate(_prefabResourcePath, _parent);
            if (null == go)
            {
                yield break;
            }
            Transform = go.transform;
            if (null != _transformData)
            {
                // These values are local, so the placement is relative to the parent; with a null
                // placement the object keeps the values Instantiate gave it.
                Transform.localPosition = _transformData.LocalPosition;
                Transform.localRotation = _transformData.LocalRotation;
                Transform.localScale = _transformData.LocalScale;
            }
            // Activation comes after placement, so components enabled by it see the final
            // transform.
            go.SetActiveSilent(isActive);
        }

        /// <summary>
        /// 立即销毁模型
        /// </summary>
        public void DestroyImmediately()
        {
            if (null != Transform)
            {
                Object.DestroyImmediate(Transform.gameObject);
            }
            // Cleared even when there was no object, so repeated calls do nothing.
            Transform = null;
        }
    }
}
