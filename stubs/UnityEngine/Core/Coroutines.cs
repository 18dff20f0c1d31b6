// Stand-in for the Unity engine (coroutines and Invoke timers): Coroutine, YieldInstruction, WaitForSeconds, CustomYieldInstruction, WaitUntil.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    // Unity runs it as a nested IEnumerator: MoveNext is asked once a frame until keepWaiting is false.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting
        {
            get { return !m_Predicate(); }
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal object m_Wait;
        internal int m_ResumeFrame;
        internal double m_ResumeTime;
    }

    internal static class Scheduler
    {
        private sealed class Timer
        {
            internal MonoBehaviour Owner;
            internal string Method;
            internal double Due;
            internal float Repeat;
        }

        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<Timer> s_Timers = new List<Timer>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { m_Owner = owner };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        // Runs the coroutine until its next wait; a yielded IEnumerator runs nested, at once.
        private static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    c.m_Done = true;
                    return;
                }
                if (c.m_Done)
                {
                    return;
                }
                if (!more)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count == 0)
                    {
                        c.m_Done = true;
                        ResumeWaiters(c);
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                if (y is Coroutine other && other.m_Done)
                {
                    continue;
                }
                c.m_Wait = y;
                c.m_ResumeFrame = Time.frameCount + 1;
                if (y is WaitForSeconds w)
                {
                    c.m_ResumeTime = Time.s_Time + w.m_Seconds;
                }
                return;
            }
        }

        // A coroutine waiting on the one that just ended goes on at once.
        private static void ResumeWaiters(Coroutine ended)
        {
            foreach (Coroutine w in s_Coroutines.ToArray())
            {
                if (!w.m_Done && ReferenceEquals(w.m_Wait, ended) && !w.m_Owner.m_Destroyed && w.m_Owner.m_GameObject.activeInHierarchy)
                {
                    w.m_Wait = null;
                    Step(w);
                }
            }
        }

        private static bool Ready(Coroutine c)
        {
            if (c.m_Wait is Coroutine other)
            {
                return other.m_Done;
            }
            if (Time.frameCount < c.m_ResumeFrame)
            {
                return false;
            }
            return !(c.m_Wait is WaitForSeconds) || Time.s_Time + 1e-5 >= c.m_ResumeTime;
        }

        internal static void Stop(MonoBehaviour owner)
        {
            foreach (Coroutine c in s_Coroutines)
            {
                if (ReferenceEquals(c.m_Owner, owner))
                {
                    c.m_Done = true;
                }
            }
        }

        // Resumes the coroutines whose wait is over; those started during this pass wait for the next frame.
        internal static void RunCoroutines()
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done)
                {
                    continue;
                }
                if (c.m_Owner.m_Destroyed || !c.m_Owner.m_GameObject.activeInHierarchy)
                {
                    c.m_Done = true;
                }
                else if (Ready(c))
                {
                    Step(c);
                }
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            s_Timers.Add(new Timer { Owner = owner, Method = method, Due = Time.s_Time + delay, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Timers.RemoveAll(t => ReferenceEquals(t.Owner, owner) && (method is null || t.Method == method));
        }

        internal static void RunTimers()
        {
            foreach (Timer t in s_Timers.ToArray())
            {
                if (!s_Timers.Contains(t) || Time.s_Time + 1e-5 < t.Due)
                {
                    continue;
                }
                if (t.Repeat > 0f)
                {
                    t.Due += t.Repeat;
                }
                else
                {
                    s_Timers.Remove(t);
                }
                if (!t.Owner.m_Destroyed && !Lifecycle.Call(t.Owner, t.Method))
                {
                    Debug.LogError("Trying to Invoke method: " + t.Owner.GetType().Name + "." + t.Method + " couldn't be called.");
                }
            }
        }
    }
}
