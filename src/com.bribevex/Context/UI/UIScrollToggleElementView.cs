/*
 * Abstract scroll list that adds single or multi selection on top of UIScrollElementView, using a
 * UIToggleScrollViewContent as its wrap content. Init stores the callbacks, seeds the selection
 * and initializes the toggle content before the base list. Clicks enter through
 * OnSetElementToggle, which checks the range and an optional veto before SetElementToggle updates
 * the state. Single mode keeps the selection in the content's SingleSelectedIndex; multi mode
 * keeps it in MultiSelected, and the content's toggle visuals are updated alongside.
 */
using System;
using System.Collections.Generic;
using com.bribevex.SDK.UI;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    [Serializable]
    public abstract class UIScrollToggleElementView : UIScrollElementView
    {
        /// <summary>
        /// Null in single mode; in multi mode it holds the selected data indices, with no
        /// duplicates.
        /// </summary>
        public HashSet<int> MultiSelected;
        private Action _onSelectedChanged;
        private Func<int, bool, bool> _surePreFunc;
        /// <summary>
        /// In multi mode, new selections are refused once MultiSelected.Count reaches this value;
        /// with the default 0, 0 &gt;= 0 blocks every new index, so only indices preloaded through
        /// dataIndexs can be toggled off.
        /// </summary>
        private int _maxMultiToggleCount;

        public int SingleSelectedIndex => UIToggleWrapContent.SingleSelectedIndex;

        /// <summary>
        /// The as cast yields null when UIWrapContent is not a UIToggleScrollViewContent, and every
        /// selection member here dereferences it.
        /// </summary>
        public UIToggleScrollViewContent UIToggleWrapContent => UIWrapContent as UIToggleScrollViewContent;

        protected UIScrollToggleElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate)
            : base(elementViewTransform, onClickDelegate)
        {
        }
        
        /// <summary>
        /// The order matters: the selection state and the toggle content are set up before
        /// InitUIWrapContent builds the rows, and _onSelectedChanged fires once at the end so
        /// listeners see the initial state.
        /// </summary>
        protected void Init(
            Action onSelectedChanged = null, 
            bool isSingleToggle = true, 
            int defaultSingleSelectedIndex = -1, 
            bool singleIsCanAllNoSelect = false,
            Func<int, bool, bool> surePreFunc = null, 
            int maxMultiToggleCount = 0,
            List<int> dataIndexs = null,
            bool isNeedDestroyWhenDespawn = false)
        {
            _onSelectedChanged = onSelectedChanged;
            _maxMultiToggleCount = maxMultiToggleCount;
            _surePreFunc = surePreFunc;
            if (isSingleToggle)
            {
                MultiSelected = null;
            }
            else
            {
                MultiSelected = new HashSet<int>();
                if (dataIndexs != null)
                {
                    for (int i = 0; i < dataIndexs.Count; i++)
                    {
                        MultiSelected.Add(dataIndexs[i]);
                    }
                }
                
            }
            // OnSetElementToggle is registered here, so clicks from the toggle content pass
            // through the range check and the veto below.
            UIToggleWrapContent.Init(isSingleToggle, OnSetElementToggle, defaultSingleSelectedIndex, singleIsCanAllNoSelect);
            
            InitUIWrapContent(isNeedDestroyWhenDespawn: isNeedDestroyWhenDespawn);

            _onSelectedChanged?.Invoke();
        }
        
        /// <summary>
        /// 切换点击选项
        /// </summary>
        /// <param name="dataIndex">下标</param>
        /// <param name="isToggle">是否聚焦</param>
        protected void OnSetElementToggle(int dataIndex, bool isToggle)
        {
            // Indices outside 0..ElementCount()-1 are ignored.
            if (dataIndex < 0 || dataIndex >= ElementCount())
            {
                return;
            }
            // A supplied _surePreFunc can veto the change by returning false; null means every
            // in-range change goes ahead.
            if (_surePreFunc!=null&&_surePreFunc.Invoke(dataIndex, isToggle)==false)
            {
                return;
            }
            SetElementToggle(dataIndex, isToggle);
        }

        /// <summary>
        /// isToggle is read as the element's current selected state. In single mode, clicking
        /// unselected index 3 (isToggle false) sets SingleSelectedIndex to 3; clicking it again
        /// (true) is ignored unless SingleIsCanAllNoSelect allows it, in which case the index
        /// becomes -1. Multi mode ignores isToggle and flips membership instead.
        /// </summary>
        protected void SetElementToggle(int dataIndex, bool isToggle)
        {
            if (UIToggleWrapContent.IsSingleToggle)
            {
                //单选关闭
                if (isToggle && !UIToggleWrapContent.SingleIsCanAllNoSelect)
                {
                    return;
                }
                //单选开启
                UIToggleWrapContent.SingleSelectedIndex = isToggle ? -1 : dataIndex;
                // The callback fires before SetToggle updates the visuals, so listeners read the
                // new SingleSelectedIndex while the old toggle may still be shown.
                _onSelectedChanged?.Invoke();
                UIToggleWrapContent.SetToggle(UIToggleWrapContent.SingleSelectedIndex);
            }
            else
            {
                //多选开启
                if (MultiSelected.Count >= _maxMultiToggleCount&&!MultiSelected.Contains(dataIndex))
                {
                    return;
                }

                if (!MultiSelected.Contains(dataIndex))
                {
                    // Each branch updates the visual toggle first, then MultiSelected, then
                    // notifies listeners.
                    UIToggleWrapContent.SetToggle(dataIndex);
                    MultiSelected.Add(dataIndex);
                    _onSelectedChanged?.Invoke();
                }
                else
                {
                    UIToggleWrapContent.SetToggle(dataIndex,false);
                    MultiSelected.Remove(dataIndex);
                    _onSelectedChanged?.Invoke();
                }
            }
        }
        
        /// <summary>
        /// Out-of-range indices read as unselected. In single mode, a SingleSelectedIndex of -1
        /// matches no index, so nothing reads as selected.
        /// </summary>
        protected bool OnGetElementToggle(int dataIndex)
        {
            if (dataIndex < 0 || dataIndex >= ElementCount())
            {
                return false;
            }

            if (UIToggleWrapContent.IsSingleToggle)
            {
                //单选开启
                return dataIndex == UIToggleWrapContent.SingleSelectedIndex;
            }
            else
            {
                //多选开启
                return MultiSelected.Contains(dataIndex);
            }
        }
    }
}
