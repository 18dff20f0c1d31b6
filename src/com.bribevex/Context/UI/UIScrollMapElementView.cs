/*
 * Two-dimensional counterpart of the scroll element view, driving a UIMapScrollViewContent held in
 * a public field. OnRegister finds the content, then InitUIWrapContent passes it the overridable
 * prefab path, count, callbacks and GetElementIndexFunc. Scroll position is read and set as a
 * Vector2, and OnValueChangedAddListener hooks the content's ScrollRect.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using com.bribevex.Common;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.UI
{
    public class UIScrollMapElementView : UIElementView,IUIContentElementView
    {
	    public UIMapScrollViewContent UIMapWrapContent;

	    protected UIScrollMapElementView(Transform elementViewTransform, EventTriggerListener.PointerDelegate onClickDelegate) : base(elementViewTransform, onClickDelegate)
	    {
	    }
	    
	    public override void OnRegister()
	    {
		    // Unlike the list variant, this search skips inactive objects, so content on an
		    // inactive child leaves the field null.
		    UIMapWrapContent = Transform.gameObject.GetComponentInChildren<UIMapScrollViewContent>();
	    }

	    protected void InitUIWrapContent(System.Action setUpdateContentSize = null)
	    {
		    LogManager.Assert(null != UIMapWrapContent);
		    UIMapWrapContent.Init(GetElementPrefabResourcePath(),ElementCount(),OnInitializeElement,OnDestroyElement,setUpdateContentSize,GetElementIndexFunc);
	    }
	    
	    protected void OnValueChangedAddListener(UnityAction<Vector2> onValueChanged)
	    {
		    // Needs OnRegister to have found content, since the field is dereferenced without a
		    // check.
		    UIMapWrapContent.ScrollRect.onValueChanged.AddListener(onValueChanged);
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
		    if (null == UIMapWrapContent)
		    {
			    yield break;
		    }

		    yield return UIMapWrapContent.WaitForSetUpdateRectElementAsync();
	    }
	    
	    public virtual void OnDestroyElement(GameObject go,int dataIndex)
	    {
            
	    }
	    
	    /// <summary>
	    /// The default maps every data index to 0.
	    /// </summary>
	    public virtual int GetElementIndexFunc(int dataIndex)
	    {
		    return 0;
	    }

	    public void SetScrollbarValue(Vector2 value, float changeTime = 0f)
	    {
		    UIMapWrapContent.SetScrollbarValue(value, changeTime);
	    }

	    public Vector2 GetScrollbarValue()
	    {
		    return UIMapWrapContent.GetScrollbarValue();
	    }
    }
}
