/*
 * Appendable scroll content that picks a template for each data item and can start at the end of
 * the list. Elements are always pooled rather than destroyed.
 */
using System;
using UnityEngine;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 多模板的可追加滚动列表内容：getElementIndex 给出每个数据用的模板（prefabPath 以逗号分隔）
    /// </summary>
    public class UIMultiSmartScrollViewContent : UISmartScrollViewContent
    {
        /// <summary>
        /// callBackOnlyOnceFromBottom 为 true 时（重新初始化）列表停在底部
        /// </summary>
        public new void Init(string prefabPath, int count, Action<GameObject, int> onInitializeElement, Action<GameObject, int> onDestroyElement,
            Action setUpdateContentSize, Func<int, int> getElementIndex, bool callBackOnlyOnceFromBottom = false)
        {
            // Elements are created synchronously inside base.Init, so the jump to the end happens
            // after all of them exist.
            base.Init(prefabPath, count, onInitializeElement, onDestroyElement, setUpdateContentSize, getElementIndex, false);
            if (callBackOnlyOnceFromBottom)
            {
                // 1 is the end of the range and 0 the start; with no change time the move is
                // immediate.
                SetScrollbarValue(1f);
            }
        }
    }
}
