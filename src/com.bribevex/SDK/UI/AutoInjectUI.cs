/*
 * Base component for UI elements whose fields are filled by AutoUIInjectFactory. TouchAutoInjectUI
 * returns the existing component of the requested type, or adds one and runs injection on it.
 * Repeated calls therefore inject only once. Transform and RectTransform expose the node to
 * IAutoInjectUI callers.
 */
using System;
using com.bribevex.Common;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 自动注入字段的界面元素组件（列表单元、场景背景等），第一次挂上时按 [AutoUIInject] 注入
    /// </summary>
    public class AutoInjectUI : MonoBehaviour, IAutoInjectUI
    {
        public Transform Transform
        {
            get { return transform; }
        }

        public RectTransform RectTransform
        {
            // Looked up on every access; null when the node has no RectTransform.
            get { return GetComponent<RectTransform>(); }
        }

        // 元素的按钮由子类各自设置点击
        public void OnClick(GameObject go, PointerEventData eventData)
        {
        }

        public static T TouchAutoInjectUI<T>(GameObject go) where T : AutoInjectUI
        {
            return (T)TouchAutoInjectUI(go, typeof(T));
        }

        /// <summary>
        /// 取 go 上的 type 组件，没有就挂上并注入字段
        /// </summary>
        public static AutoInjectUI TouchAutoInjectUI(GameObject go, Type type)
        {
            var autoInjectUI = go.GetComponent(type) as AutoInjectUI;
            // Injection runs only on a freshly added component; an existing one is returned as is.
            if (null == autoInjectUI)
            {
                autoInjectUI = (AutoInjectUI)go.AddComponent(type);
                AutoUIInjectFactory.Singleton.GetUIInject(autoInjectUI);
            }
            return autoInjectUI;
        }
    }
}
