/*
 * Base for list-style element views that drive a UIScrollViewContent found under their transform.
 * OnRegister locates the content and must run before InitUIWrapContent or any forwarding member,
 * because those use UIWrapContent directly. InitUIWrapContent hands the content the prefab path,
 * element count and per-element callbacks that subclasses override. The remaining members forward
 * scrolling, refresh and destroy calls to the content.
 */
using System.Collections;
using com.bribevex.Common;
using com.bribevex.SDK.UI;
using UnityEngine;

namespace com.bribevex.Context.UI
{
    [System.Serializable]
    public abstract class UIScrollElementView : UIElementView,IUIContentElementView
    {
	    protected UIScrollViewContent UIWrapContent;

	    protected UIScrollElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate)
	    {
	    }
	    
	    public override void OnRegister()
	    {
		    // The true argument lets the search find content on inactive objects too, including
		    // the element's own object.
		    UIWrapContent = Transform.gameObject.GetComponentInChildren<UIScrollViewContent>(true);
	    }

	    protected void InitUIWrapContent(System.Action setUpdateContentSize = null, bool isNeedDestroyWhenDespawn=false)
	    {
		    LogManager.Assert(null != UIWrapContent);
		    // The content receives the overridable prefab path, element count and callbacks; null
		    // fills the slot the map variant uses for its index function.
		    UIWrapContent.Init(GetElementPrefabResourcePath(),ElementCount(),OnInitializeElement,OnDestroyElement,setUpdateContentSize,null,isNeedDestroyWhenDespawn);
	    }

	    protected void AddUIWrapContent(int addDataCount =1)
	    {
		    // Casts to UISmartScrollViewContent, so other content types throw InvalidCastException
		    // here.
		    LogManager.Assert(null != UIWrapContent);
		    ((UISmartScrollViewContent)UIWrapContent).AddElements(addDataCount);
	    }

	    public void Reset()
	    {
		    UIWrapContent.Reset();
	    }

	    public virtual string GetElementPrefabResourcePath()
	    {
		    return string.Empty;
	    }

	    public virtual int ElementCount()
	    {
		    return 0;
	    }
         
	    public virtual void OnInitializeElement(GameObject go,int dataIndex)
	    {
            
	    }
	    
	    public IEnumerator WaitForFinishInitializeElementAsync()
	    {
		    // With no content found, the coroutine ends at once instead of waiting.
		    if (null == UIWrapContent)
		    {
			    yield break;
		    }
		    
		    yield return UIWrapContent.WaitForSetUpdateRectElementAsync();
	    }
	    
	    public virtual void OnDestroyElement(GameObject go,int elementIndex)
	    {
            
	    }

	    public void DestroyAll()
	    {
		    UIWrapContent.OnDestroyAllElements();
	    }
	    
	    public void RefreshAll()
	    {
		    UIWrapContent.RefreshAll();
	    }
	    
	    public void Refresh(int dataIndex)
	    {
		    UIWrapContent.Refresh(dataIndex);
	    }

	    public UIContentElement GetByDataIndex(int dataIndex)
	    {
		    return UIWrapContent.GetByDataIndex(dataIndex);
	    }

	    public void SetScrollbarValue(float value, float changeTime = 0f)
	    {
		    UIWrapContent.SetScrollbarValue(value, changeTime);
	    }

	    public float GetScrollbarValue()
	    {
		    return UIWrapContent.GetScrollbarValue();
	    }
    }
}
