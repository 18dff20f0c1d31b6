// Stand-in for the Unity engine (UnityEngine.Events: UnityAction, UnityEvent): runtime listeners called in the order added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        private object m_Owner;

        // Listeners added at run time belong to one component: a copy made by Instantiate gets a fresh event
        // instead of sharing the original's, as Unity copies no run-time listeners.
        internal static T Own<T>(ref T evt, object owner) where T : UnityEventBase, new()
        {
            if (evt == null || evt.m_Owner != owner)
            {
                evt = new T();
                evt.m_Owner = owner;
            }
            return evt;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_Listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_Listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in m_Listeners.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_Listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_Listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in m_Listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}
