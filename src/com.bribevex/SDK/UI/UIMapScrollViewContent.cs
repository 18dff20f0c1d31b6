/*
 * Scroll content that keeps a two-axis scroll position. Values are clamped to 0..1 on each axis
 * and moved through the base class's optional smooth move. Each change is forwarded to the
 * assigned ScrollRect's onValueChanged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 地图式（横竖都能滚）的滚动列表内容：滚动位置是二维的，变化时通知 ScrollRect.onValueChanged
    /// </summary>
    public class UIMapScrollViewContent : UIScrollViewContent
    {
        public ScrollRect ScrollRect;

        public void Init(string prefabPath, int count, Action<GameObject, int> onInitializeElement, Action<GameObject, int> onDestroyElement,
            Action setUpdateContentSize, Func<int, int> getElementIndex)
        {
            // Elements are always pooled for reuse here, since isNeedDestroyWhenDespawn is passed
            // as false.
            Init(prefabPath, count, onInitializeElement, onDestroyElement, setUpdateContentSize, getElementIndex, false);
        }

        public void SetScrollbarValue(Vector2 value, float changeTime = 0f)
        {
            MoveScrollbar(new Vector2(Mathf.Clamp01(value.x), Mathf.Clamp01(value.y)), changeTime);
        }

        /// <summary>
        /// Hides the base getter, which returns only y, and returns both axes. A call through a
        /// UIScrollViewContent reference still runs the base version.
        /// </summary>
        public new Vector2 GetScrollbarValue()
        {
            return ScrollbarValue;
        }

        protected override void OnScrollbarValueChanged(Vector2 value)
        {
            if (null != ScrollRect)
            {
                ScrollRect.onValueChanged.Invoke(value);
            }
        }
    }
}
