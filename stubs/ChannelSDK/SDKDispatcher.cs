// Stand-in for the native SDKs' Unity bridge, which hands their answers to the game on the main thread: a hidden object whose Update runs each answer when it is due.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace NativeSDK
{
    internal sealed class SDKDispatcher : MonoBehaviour
    {
        private struct Pending
        {
            internal float Due;
            internal Action Action;
        }

        private static SDKDispatcher s_Instance;
        private readonly List<Pending> m_Pending = new List<Pending>();

        // Runs action on the main thread after delay seconds of (unscaled) frame time; 0 = on a later frame.
        internal static void Post(float delay, Action action)
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("NativeSDKDispatcher");
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<SDKDispatcher>();
            }
            s_Instance.m_Pending.Add(new Pending { Due = Time.realtimeSinceStartup + delay, Action = action });
        }

        private void Update()
        {
            float now = Time.realtimeSinceStartup;
            List<Pending> due = m_Pending.FindAll(p => p.Due <= now);
            m_Pending.RemoveAll(p => p.Due <= now);
            foreach (Pending p in due)
            {
                p.Action();
            }
        }
    }
}
