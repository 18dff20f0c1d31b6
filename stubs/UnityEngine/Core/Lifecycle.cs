// Stand-in for the Unity engine (script lifecycle): messages found by name, Awake/OnEnable/Start/OnDisable/OnDestroy, destruction.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Lifecycle
    {
        // MonoBehaviours of scene objects, in creation order.
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();

        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        // The script method of that name (any visibility, declared by the script or a base class), with at most one parameter.
        internal static MethodInfo Find(Type type, string name)
        {
            if (s_Methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; !(t is null) && t != typeof(MonoBehaviour) && found is null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Any method of this name with one parameter is taken here, and it gets null
                    // when no argument is passed; Unity logs a script error instead when Awake,
                    // Start, Update and the like take parameters.
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
            }
            s_Methods[(type, name)] = found;
            return found;
        }

        // Calls the message if the script has it; an exception is logged, as Unity does. Returns whether the method exists.
        internal static bool Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m is null)
            {
                return false;
            }
            try
            {
                m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            mb.m_Awoken = true;
            mb.m_AwakeFrame = Time.frameCount;
            Call(mb, "Awake");
            if (mb.m_Enabled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                SendEnable(mb);
            }
        }

        internal static void SendEnable(MonoBehaviour mb)
        {
            if (!mb.m_EnableSent)
            {
                mb.m_EnableSent = true;
                Call(mb, "OnEnable");
            }
        }

        internal static void SendDisable(MonoBehaviour mb)
        {
            if (mb.m_EnableSent)
            {
                mb.m_EnableSent = false;
                Call(mb, "OnDisable");
            }
        }

        // The object and its self-active descendants became active (Awake/OnEnable) or inactive (OnDisable, coroutines stop).
        internal static void ActiveChanged(GameObject go, bool active)
        {
            if (!go.m_InScene)
            {
                return;
            }
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed)
                {
                    continue;
                }
                if (active && go.activeInHierarchy)
                {
                    if (!mb.m_Awoken)
                    {
                        Awaken(mb);
                    }
                    else if (mb.m_Enabled)
                    {
                        SendEnable(mb);
                    }
                }
                else if (!active)
                {
                    SendDisable(mb);
                    Scheduler.Stop(mb);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                if (child.m_GameObject.m_ActiveSelf)
                {
                    ActiveChanged(child.m_GameObject, active);
                }
            }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed)
            {
                return;
            }
            if (go.activeInHierarchy)
            {
                ActiveChanged(go, false);
            }
            SendDestroy(go);
            Transform t = go.m_Transform;
            if (!(t.m_Parent is null))
            {
                t.m_Parent.m_Children.Remove(t);
            }
            MarkDestroyed(go);
        }

        private static void SendDestroy(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.m_Awoken && !mb.m_Destroyed)
                {
                    Call(mb, "OnDestroy");
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                SendDestroy(child.m_GameObject);
            }
        }

        private static void MarkDestroyed(GameObject go)
        {
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
            {
                MarkDestroyed(child.m_GameObject);
            }
            foreach (Component c in go.m_Components)
            {
                Forget(c);
            }
            go.m_Destroyed = true;
            GameObject.s_Scene.Remove(go);
        }

        private static void Forget(Component c)
        {
            c.m_Destroyed = true;
            if (c is MonoBehaviour mb)
            {
                s_Behaviours.Remove(mb);
                Scheduler.Stop(mb);
                Scheduler.CancelInvoke(mb, null);
            }
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed)
            {
                return;
            }
            if (c is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            if (c is MonoBehaviour mb && mb.m_Awoken)
            {
                SendDisable(mb);
                Call(mb, "OnDestroy");
            }
            c.m_GameObject.m_Components.Remove(c);
            Forget(c);
        }

        // One frame message to every started, active and enabled script (Start itself when name is "Start").
        internal static void Broadcast(string name)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (mb.m_Destroyed || !mb.isActiveAndEnabled)
                {
                    continue;
                }
                if (name == "Start")
                {
                    if (!mb.m_Started && mb.m_Awoken && mb.m_AwakeFrame < Time.frameCount)
                    {
                        mb.m_Started = true;
                        Call(mb, "Start");
                    }
                }
                else if (mb.m_Started)
                {
                    Call(mb, name);
                }
            }
        }

        // Application messages (OnApplicationFocus, OnApplicationPause, OnApplicationQuit) to every active and enabled script.
        internal static void BroadcastAll(string name, object arg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
            {
                if (!mb.m_Destroyed && mb.isActiveAndEnabled)
                {
                    Call(mb, name, arg);
                }
            }
        }
    }
}
