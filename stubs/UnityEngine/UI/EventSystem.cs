// Stand-in for the Unity engine (UnityEngine.EventSystems): pointer handlers and the host's simulated click on an object.
using System;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public GameObject pointerPress;

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current
        {
            get
            {
                foreach (EventSystem system in Object.FindObjectsOfType<EventSystem>())
                {
                    if (system.enabled)
                    {
                        return system;
                    }
                }
                return null;
            }
        }

        // The stand-in casts no rays into the UI, so no pointer is ever over a UI object;
        // UI clicks come from the host through SimulateClick.
        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }

        // Host API: a pointer pressed and released on target, as Unity's input module delivers it. PointerDown goes
        // to the nearest object (target or a parent) with an IPointerDownHandler, which becomes pointerPress (else the
        // nearest IPointerClickHandler does); PointerUp goes to pointerPress, and PointerClick too when it is also
        // the nearest click handler (a Button is one: it invokes onClick when interactable). Nothing happens when target
        // is inactive, under a CanvasGroup that does not block raycasts, or has only Graphics that are no raycast target.
        // Returns true if some handler took the click (a Button only if interactable).
        public static bool SimulateClick(GameObject target)
        {
            if (target == null || !target.activeInHierarchy || !Hittable(target))
            {
                return false;
            }
            PointerEventData data = new PointerEventData(current);
            int handled = 0;
            GameObject pressed = null;
            for (Transform t = target.transform; t != null && pressed == null; t = t.parent)
            {
                if (Execute<IPointerDownHandler>(t.gameObject, h => h.OnPointerDown(data), ref handled))
                {
                    pressed = t.gameObject;
                }
            }
            GameObject clickHandler = null;
            for (Transform t = target.transform; t != null && clickHandler == null; t = t.parent)
            {
                if (Handlers<IPointerClickHandler>(t.gameObject).Length > 0)
                {
                    clickHandler = t.gameObject;
                }
            }
            data.pointerPress = pressed ?? clickHandler;
            if (data.pointerPress == null)
            {
                return handled > 0;
            }
            Execute<IPointerUpHandler>(data.pointerPress, h => h.OnPointerUp(data), ref handled);
            if (data.pointerPress == clickHandler)
            {
                Execute<IPointerClickHandler>(clickHandler, h => h.OnPointerClick(data), ref handled);
            }
            return handled > 0;
        }

        private static bool Hittable(GameObject target)
        {
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && !group.blocksRaycasts)
                {
                    return false;
                }
            }
            UI.Graphic[] graphics = Array.ConvertAll(Handlers<UI.Graphic>(target), c => (UI.Graphic)c);
            return graphics.Length == 0 || Array.Exists(graphics, g => g.raycastTarget);
        }

        // The components of go that implement T and may get events (Behaviours only when enabled).
        private static Component[] Handlers<T>(GameObject go)
        {
            return Array.FindAll(go.GetComponents<Component>(),
                c => c is T && (!(c is Behaviour) || ((Behaviour)c).enabled && go.activeInHierarchy));
        }

        private static bool Execute<T>(GameObject go, Action<T> send, ref int handled)
        {
            Component[] handlers = Handlers<T>(go);
            foreach (Component c in handlers)
            {
                send((T)(object)c);
                UI.Selectable selectable = c as UI.Selectable;
                handled += selectable != null && !selectable.IsInteractable() ? 0 : 1;
            }
            return handlers.Length > 0;
        }
    }
}
