/*
 * Stacks the active RectTransform children of a node from top to bottom. It then sets the node's
 * height to their total, keeping each child's x and the node's width.
 */
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    public static class RectTransformHelper
    {
        /// <summary>
        /// 把激活的子节点从上往下依次排开，节点高度为子节点高度之和
        /// </summary>
        public static void SortChildrenPositionVertically(this RectTransform rectTransform)
        {
            float height = 0;
            foreach (Transform child in rectTransform)
            {
                var childRectTransform = child as RectTransform;
                // Inactive children and children without a RectTransform are skipped and add no
                // height.
                if (null == childRectTransform || !child.gameObject.activeSelf)
                {
                    continue;
                }
                childRectTransform.anchoredPosition = new Vector2(childRectTransform.anchoredPosition.x, -height);
                // Example: active heights 100, 50 and 80 get y values 0, -100 and -150, and the
                // parent height becomes 230.
                height += childRectTransform.sizeDelta.y;
            }
            rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, height);
        }
    }
}
