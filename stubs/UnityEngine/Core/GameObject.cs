// Stand-in for the Unity engine (UnityEngine.GameObject): components, activation, tags, finds and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public sealed class GameObject : Object
    {
        // Objects of the scene, in creation order (prefab templates loaded by Resources are not in it).
        internal static readonly List<GameObject> s_Scene = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal readonly bool m_InScene;
        private string m_Tag = "Untagged";

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            m_InScene = inScene;
            m_Transform = new Transform();
            Attach(m_Transform);
            if (inScene)
            {
                s_Scene.Add(this);
            }
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag
        {
            get { return m_Tag; }
            // Any string is accepted here, unlike Unity, which throws when the tag is not defined
            // in its tag list.
            set { m_Tag = value; }
        }

        /// <summary>
        /// Any int is stored here, unlike Unity, which rejects a layer outside 0 to 31 with an
        /// error.
        /// </summary>
        public int layer { get; set; }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get { return m_InScene && ActiveChain; }
        }

        // Old Unity name of activeInHierarchy / SetActive.
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        internal bool ActiveChain
        {
            get
            {
                for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
                {
                    if (!t.m_GameObject.m_ActiveSelf || t.m_GameObject.m_Destroyed)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            if (was != activeInHierarchy)
            {
                Lifecycle.ActiveChanged(this, !was);
            }
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            if (m_InScene && c is MonoBehaviour mb)
            {
                Lifecycle.s_Behaviours.Add(mb);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component c = AddComponentSilently(componentType);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                Lifecycle.Awaken(mb);
            }
            return c;
        }

        // Creates the component with Unity's serialized defaults, without messages (Awake is the caller's business).
        internal Component AddComponentSilently(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(m_Transform is RectTransform))
                {
                    ReplaceTransform(new RectTransform());
                }
                return m_Transform;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            if (!Serializer.IsStubType(type))
            {
                Serializer.ApplyDefaults(c, 0);
            }
            Attach(c);
            return c;
        }

        internal void ReplaceTransform(Transform nt)
        {
            Transform old = m_Transform;
            nt.m_GameObject = this;
            nt.m_LocalPosition = old.m_LocalPosition;
            nt.m_LocalRotation = old.m_LocalRotation;
            nt.m_LocalScale = old.m_LocalScale;
            nt.m_Parent = old.m_Parent;
            if (!(old.m_Parent is null))
            {
                List<Transform> siblings = old.m_Parent.m_Children;
                siblings[siblings.IndexOf(old)] = nt;
            }
            foreach (Transform child in old.m_Children)
            {
                child.m_Parent = nt;
                nt.m_Children.Add(child);
            }
            old.m_Children.Clear();
            m_Components[m_Components.IndexOf(old)] = nt;
            m_Transform = nt;
            old.m_Destroyed = true;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return GetComponent(typeof(T)) is T t ? t : default;
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            Collect(list, false, true);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive, false);
            return list.ToArray();
        }

        private void Collect<T>(List<T> list, bool includeInactive, bool selfOnly)
        {
            if (!includeInactive && !selfOnly && !ActiveChain)
            {
                return;
            }
            foreach (Component c in m_Components)
            {
                if (c is T t)
                {
                    list.Add(t);
                }
            }
            if (selfOnly)
            {
                return;
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.m_GameObject.Collect(list, includeInactive, false);
            }
        }

        // Calls the method on every MonoBehaviour of this object (disabled ones too, as Unity does).
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.m_Destroyed)
                {
                    received |= Lifecycle.Call(mb, methodName, value);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws. Matching
        /// is on the exact string over s_Scene in creation order, and only objects active in the
        /// hierarchy count.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in s_Scene)
            {
                if (go.m_Tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        internal override void DestroyNow()
        {
            Lifecycle.DestroyGameObject(this);
        }
    }
}
