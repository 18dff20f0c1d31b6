/*
 * Small Transform utilities. TransformData records local position, rotation and scale. Reset
 * returns a transform to identity in local space. SetParentSilent reparents only when the parent
 * actually differs.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// Transform 工具
    /// </summary>
    public static class TransformHelper
    {
        /// <summary>
        /// 一个 Transform 的本地位置、旋转、缩放
        /// </summary>
        public class TransformData
        {
            /// <summary>
            /// The fields hold value copies taken at construction, so later changes to the
            /// transform do not update them.
            /// </summary>
            public Vector3 LocalPosition;
            public Quaternion LocalRotation;
            public Vector3 LocalScale;

            public TransformData(Transform transform)
            {
                LocalPosition = transform.localPosition;
                LocalRotation = transform.localRotation;
                LocalScale = transform.localScale;
            }
        }

        /// <summary>
        /// 本地位置、旋转归零，缩放为 1
        /// </summary>
        public static void Reset(Transform transform)
        {
            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;
        }

        /// <summary>
        /// 父节点不同时才重新设置
        /// </summary>
        public static void SetParentSilent(Transform transform, Transform parent, bool worldPositionStays)
        {
            // When the parent already matches, SetParent is not called and the transform is left
            // exactly as it is.
            if (transform.parent != parent)
            {
                transform.SetParent(parent, worldPositionStays);
            }
        }
    }
}
