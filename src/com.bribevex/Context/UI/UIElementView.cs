/*
 * Abstract base for UI element views built around an existing Transform; the constructor caches
 * that transform, its RectTransform and the click delegate in privately set properties, and
 * OnRegister is an empty virtual hook.
 */
using UnityEngine;
using com.bribevex.SDK.UI;

namespace com.bribevex.Context.UI
{
    [System.Serializable]
    public abstract class UIElementView : IUIElementView
    {
	    public Transform Transform
	    {
		    get; private set;
	    }

	    public RectTransform RectTransform
	    {
		    get; private set;
	    }

	    public EventTriggerListener.PointerDelegate OnClickDelegate
	    {
		    get;private set;
	    }

	    protected UIElementView(Transform elementViewTransform,EventTriggerListener.PointerDelegate onClickDelegate)
	    {
		    Transform = elementViewTransform;
		    RectTransform = elementViewTransform.GetComponent<RectTransform>();
		    OnClickDelegate = onClickDelegate;
	    }
	    
	    public virtual void OnRegister()
	    {
		    
	    }
    }
}
