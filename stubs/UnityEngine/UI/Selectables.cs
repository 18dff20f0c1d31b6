// Stand-in for the Unity engine (UnityEngine.UI: Selectable, Button, InputField, ScrollRect): state and events, no drawing or layout.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable = true;

        // Unity's rule: the own flag and every enabled CanvasGroup above.
        public virtual bool IsInteractable()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.interactable)
                {
                    return false;
                }
            }
            return interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        private ButtonClickedEvent m_OnClick;

        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick
        {
            get { return UnityEventBase.Own(ref m_OnClick, this); }
        }

        /// <summary>
        /// Unlike Unity, where OnPointerClick ignores any button but the left one, this stub never
        /// reads eventData, so a click with any pointer button invokes onClick.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (enabled && gameObject.activeInHierarchy && IsInteractable())
            {
                onClick.Invoke();
            }
        }
    }

    public class InputField : Selectable
    {
        private string m_Text = "";

        public string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }
    }

    public class ScrollRect : UIBehaviour
    {
        private ScrollRectEvent m_OnValueChanged;

        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        public ScrollRectEvent onValueChanged
        {
            get { return UnityEventBase.Own(ref m_OnValueChanged, this); }
        }
    }
}
