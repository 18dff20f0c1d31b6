// Stand-in for the Unity engine's player loop: the host calls RunFrame once a frame (not Unity API).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private struct PendingDestroy
        {
            internal Object Target;
            internal double Due;
        }

        private static readonly List<PendingDestroy> s_Destroy = new List<PendingDestroy>();
        private static bool s_QuitSent;
        private static readonly List<Action> s_HostEvents = new List<Action>();

        // Each fixed step, after FixedUpdate (physics subscribes here and sends the collision messages).
        internal static event Action<float> FixedStep;

        // One frame of 1/60 s: Start, FixedUpdate, physics, Update, Invoke timers and coroutines, LateUpdate, then the Destroy queue.
        public static void RunFrame()
        {
            Time.Advance();
            Input.BeginFrame();
            Lifecycle.Broadcast("Start");
            if (Time.timeScale > 0f)
            {
                Lifecycle.Broadcast("FixedUpdate");
                FixedStep?.Invoke(Time.fixedDeltaTime);
            }
            Lifecycle.Broadcast("Update");
            Action[] hostEvents = s_HostEvents.ToArray();
            s_HostEvents.Clear();
            foreach (Action hostEvent in hostEvents)
            {
                hostEvent();
            }
            Scheduler.RunTimers();
            Scheduler.RunCoroutines();
            Lifecycle.Broadcast("LateUpdate");
            foreach (PendingDestroy d in s_Destroy.ToArray())
            {
                if (Time.s_Time + 1e-5 >= d.Due)
                {
                    s_Destroy.Remove(d);
                    Object.DestroyImmediate(d.Target);
                }
            }
            if (Application.HasQuit && !s_QuitSent)
            {
                s_QuitSent = true;
                Lifecycle.BroadcastAll("OnApplicationQuit", null);
            }
        }

        // An event of the host (a click) delivered during the next frame's Update, as Unity's EventSystem does.
        public static void Post(Action hostEvent)
        {
            s_HostEvents.Add(hostEvent);
        }

        public static void SendApplicationFocus(bool focus)
        {
            Lifecycle.BroadcastAll("OnApplicationFocus", focus);
        }

        public static void SendApplicationPause(bool pause)
        {
            Lifecycle.BroadcastAll("OnApplicationPause", pause);
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            s_Destroy.Add(new PendingDestroy { Target = target, Due = Time.s_Time + delay });
        }
    }
}
