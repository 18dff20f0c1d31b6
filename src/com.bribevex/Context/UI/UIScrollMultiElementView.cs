/*
 * Base for scroll lists whose rows can come from different prefabs, on top of a
 * UIMultiSmartScrollViewContent found under the element's transform. Subclasses override the
 * virtual hooks for the prefab path, element count, per-row init and destroy and row index
 * mapping, and InitUIWrapContent hands those hooks to the content. The remaining public methods
 * forward refresh, lookup, reset and scrollbar calls to that same content. OnRegister must run
 * first, because every forwarding method except WaitForFinishInitializeElementAsync uses
 * UiMultiWrapContent without a null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.bribevex.SDK.UI;
using UnityEngine;


namespace com.bribevex.Context.UI
{
    /// <summary>
    /// 多元素滚动列表视图
    /// param elementViewTransform: 预制件
    /// param onClickDelegate: onClick delegate
    /// </summary>
    public class UIScrollMultiElementView : UIElementView, IUIContentElementView
    {
        #region UINodeRegion
        /// <summary>
        /// Filled by OnRegister from the children, not by an AutoUIInject path.
        /// </summary>
        public UIMultiSmartScrollViewContent UiMultiWrapContent;
        #endregion
        
        #region SetUp

        /// <summary>
        /// Protected, so it is only reachable from derived classes; both arguments are passed
        /// straight to UIElementView.
        /// </summary>
        protected UIScrollMultiElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate)
            : base(elementViewTransform, onClickDelegate)
        {
        }

        /// <summary>
        /// GetComponentInChildren with true also searches inactive objects and the element's own
        /// GameObject, returning the first match or null. This override does not call
        /// base.OnRegister.
        /// </summary>
        public override void OnRegister()
        {
            //基础节点绑定
            UiMultiWrapContent = Transform.gameObject.GetComponentInChildren<UIMultiSmartScrollViewContent>(true);
        }
        #endregion

        /// <summary>
        /// Passes method groups for the overridable hooks, so a subclass's overrides are what the
        /// content calls back. isReinit is forwarded as callBackOnlyOnceFromBottom, and
        /// setUpdateContentSize may be null.
        /// </summary>
        protected void InitUIWrapContent(Action setUpdateContentSize = null, bool isReinit = false)
        {
            UiMultiWrapContent.Init(GetElementPrefabResourcePath(), ElementCount(), OnInitializeElement, OnDestroyElement, setUpdateContentSize, GetElementIndexFunc, callBackOnlyOnceFromBottom: isReinit);
        }
        
        /// <summary>
        /// Asks the content to append addDataCount rows, one by default; ElementCount should
        /// already reflect the new data.
        /// </summary>
        protected void AddUIWrapContent(int addDataCount = 1)
        {
            UiMultiWrapContent.AddElements(addDataCount);
        }
        
        
        public void Reset()
        {
            UiMultiWrapContent.Reset();
        }

        /// <summary>
        /// The defaults give an empty prefab path and zero elements, so a subclass that overrides
        /// neither makes InitUIWrapContent build an empty list.
        /// </summary>
        public virtual string GetElementPrefabResourcePath()
        {
            return string.Empty;
        }

        public virtual int ElementCount()
        {
            return 0;
        }

        public virtual void OnInitializeElement(GameObject go, int dataIndex) { }

        /// <summary>
        /// A coroutine that ends at once when no content was found; otherwise it yields the
        /// content's own wait routine, so callers can yield it before reading initialized rows.
        /// </summary>
        public IEnumerator WaitForFinishInitializeElementAsync()
        {
            
            if (UiMultiWrapContent == null)
            {
                yield break;
            }
            
            yield return UiMultiWrapContent.WaitForSetUpdateRectElementAsync();
        }
        
        public virtual void OnDestroyElement(GameObject go, int dataIndex) { }

        /// <summary>
        /// The default returns 0 for every data index.
        /// </summary>
        public virtual int GetElementIndexFunc(int dataIndex)
        {
            return 0;
        }
        
        /// <summary>
        /// 刷新UI滚动视图
        /// </summary>
        public void RefreshAll()
        {
            UiMultiWrapContent.RefreshAll();
        }

        /// <summary>
        /// 刷新指定index的UI元素
        /// </summary>
        /// <param name="dataIndex">数据索引</param>
        public void Refresh(int dataIndex)
        {
            UiMultiWrapContent.Refresh(dataIndex);
        }
        
        /// <summary>
        /// 获取指定index的UI元素
        /// </summary>
        /// <param name="dataIndex">数据索引</param>
        /// <returns>UI元素</returns>
        public UIContentElement GetByDataIndex(int dataIndex)
        {
            return UiMultiWrapContent.GetByDataIndex(dataIndex);
        }
        
        //设置滚动条的值
        public void SetScrollbarValue(float value, float changeTime = 0)
        {
            UiMultiWrapContent.SetScrollbarValue(value, changeTime);
        }
        
        //获取滚动条的值
        public float GetScrollbarValue()
        {
            return UiMultiWrapContent.GetScrollbarValue();
        }
    }
}
