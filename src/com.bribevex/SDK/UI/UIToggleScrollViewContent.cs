/*
 * Keeps a set of selected data indexes and shows each element's "Select" child when the element's
 * DataIndex is in that set. A click only reports the element's data index and whether it is
 * selected now to the callback given at Init. The selection changes only when SetToggle is called,
 * and each call redraws every current element. Before Init the callback is null, so clicks do
 * nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace com.bribevex.SDK.UI
{
    /// <summary>
    /// 可选中的滚动列表内容：点击元素时把（数据下标, 当前是否选中）交给 onSetElementToggle，
    /// 由它决定后调用 SetToggle；选中的元素显示其子节点 "Select"
    /// </summary>
    public class UIToggleScrollViewContent : UIScrollViewContent
    {
        /// <summary>
        /// Holds data indexes, not element positions, so the shown state follows each element's
        /// current DataIndex.
        /// </summary>
        private readonly HashSet<int> _toggled = new HashSet<int>();
        private Action<int, bool> _onSetElementToggle;

        public bool IsSingleToggle { get; private set; }

        /// <summary>
        /// 单选时能否一个都不选
        /// </summary>
        public bool SingleIsCanAllNoSelect { get; private set; }

        /// <summary>
        /// 单选时选中的数据下标，-1 为没有
        /// </summary>
        public int SingleSelectedIndex { get; set; }

        public void Init(bool isSingleToggle, Action<int, bool> onSetElementToggle, int defaultSingleSelectedIndex, bool singleIsCanAllNoSelect)
        {
            IsSingleToggle = isSingleToggle;
            _onSetElementToggle = onSetElementToggle;
            SingleIsCanAllNoSelect = singleIsCanAllNoSelect;
            // Multi-select ignores the default index and keeps -1. In single mode a default of 2
            // starts with {2} selected, and a default of -1 starts with nothing selected.
            SingleSelectedIndex = isSingleToggle ? defaultSingleSelectedIndex : -1;
            _toggled.Clear();
            if (SingleSelectedIndex >= 0)
            {
                _toggled.Add(SingleSelectedIndex);
            }
            ShowToggles();
        }

        /// <summary>
        /// 设置选中状态；单选时其余都取消，dataIndex 为 -1 时全部取消
        /// </summary>
        public void SetToggle(int dataIndex, bool isToggle = true)
        {
            if (IsSingleToggle)
            {
                // In single mode the set is emptied first. SetToggle(3) after 2 leaves only {3},
                // while SetToggle(3, false) or SetToggle(-1) leaves none and sets -1.
                _toggled.Clear();
                SingleSelectedIndex = isToggle && dataIndex >= 0 ? dataIndex : -1;
            }
            // A negative index is never added. Outside single mode, -1 clears nothing, since only
            // that value itself is removed.
            if (isToggle && dataIndex >= 0)
            {
                _toggled.Add(dataIndex);
            }
            else
            {
                _toggled.Remove(dataIndex);
            }
            ShowToggles();
        }

        protected override void OnElementInitialized(UIContentElement element)
        {
            ShowToggle(element);
            EventTriggerListener listener = element.gameObject.TouchComponent<EventTriggerListener>();
            // Removing before adding keeps one subscription when the same element is initialized
            // again.
            listener.OnClickDelegate -= OnClickElement;
            listener.OnClickDelegate += OnClickElement;
        }

        private void OnClickElement(GameObject go, PointerEventData eventData)
        {
            UIContentElement element = go.GetComponent<UIContentElement>();
            if (null != element && null != _onSetElementToggle)
            {
                // Passes the state from before the click, e.g. (4, true) for a selected row. The
                // handler decides the new state and calls SetToggle itself.
                _onSetElementToggle(element.DataIndex, _toggled.Contains(element.DataIndex));
            }
        }

        private void ShowToggles()
        {
            foreach (UIContentElement element in Elements)
            {
                ShowToggle(element);
            }
        }

        private void ShowToggle(UIContentElement element)
        {
            // An element without a "Select" child is skipped.
            Transform select = element.transform.Find("Select");
            if (null != select)
            {
                GameObjectHelper.SetActiveSilent(select.gameObject, _toggled.Contains(element.DataIndex));
            }
        }
    }
}
