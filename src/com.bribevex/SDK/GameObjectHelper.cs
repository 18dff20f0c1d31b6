/*
 * Static wrappers around Unity object creation and destruction, plus GameObject extensions for
 * quiet activation, get-or-add of components and setting a layer down a hierarchy.
 */
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// GameObject 工具
    /// </summary>
    public static class GameObjectHelper
    {
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Object.Instantiate(original, parent);
        }

        public static GameObject Instantiate(GameObject original, Transform parent, Vector3 position, Quaternion rotation)
        {
            // Position and rotation here are world-space values, and the parent is set as well.
            return Object.Instantiate(original, position, rotation, parent);
        }

        public static void Destroy(GameObject go)
        {
            // Destroy takes effect at the end of the frame, while DestroyImmediate below removes
            // the object at once.
            Object.Destroy(go);
        }

        public static void DestroyImmediate(GameObject go)
        {
            Object.DestroyImmediate(go);
        }

        /// <summary>
        /// 状态不同时才设置激活状态（不重复触发 OnEnable / OnDisable），go 为空时不做事
        /// </summary>
        public static void SetActiveSilent(this GameObject go, bool isActive)
        {
            if (null != go && go.activeSelf != isActive)
            {
                go.SetActive(isActive);
            }
        }

        /// <summary>
        /// 取组件，没有就添加
        /// </summary>
        public static T TouchComponent<T>(this GameObject go) where T : Component
        {
            T component = go.GetComponent<T>();
            if (null == component)
            {
                component = go.AddComponent<T>();
            }
            return component;
        }

        /// <summary>
        /// 设置自己和所有子物体的层
        /// </summary>
        public static void SetLayer(this GameObject go, int layer)
        {
            go.layer = layer;
            // The recursion reaches every descendant, not just the direct children.
            foreach (Transform child in go.transform)
            {
                SetLayer(child.gameObject, layer);
            }
        }
    }
}
