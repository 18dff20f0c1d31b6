// Stand-in for the Unity engine (UnityEngine.Input, KeyCode, Touch, TouchPhase): mouse and keys set by the host, one touch emulated from mouse button 0.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
        K = 107,
        P = 112,
        T = 116
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId { get; internal set; }

        public Vector2 position { get; internal set; }

        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        // What the host set, applied at the start of the next frames: a button or key changes once a frame at most.
        private struct Change
        {
            internal int Id; // -1: mouse position; 0-2: mouse buttons; 1000 + key code: keys
            internal bool Held;
            internal Vector3 Position;
        }

        private static readonly Queue<Change> s_Pending = new Queue<Change>();
        private static readonly HashSet<int> s_Held = new HashSet<int>();
        private static readonly HashSet<int> s_Down = new HashSet<int>();
        private static readonly HashSet<int> s_Up = new HashSet<int>();
        private static Vector3 s_MousePosition;
        private static Vector3 s_LastPosition;

        public static void SetMousePosition(Vector3 p)
        {
            s_Pending.Enqueue(new Change { Id = -1, Position = p });
        }

        public static void SetMouseButton(int button, bool held)
        {
            s_Pending.Enqueue(new Change { Id = button, Held = held });
        }

        public static void SetKey(KeyCode key, bool held)
        {
            s_Pending.Enqueue(new Change { Id = 1000 + (int)key, Held = held });
        }

        internal static void BeginFrame()
        {
            s_Down.Clear();
            s_Up.Clear();
            s_LastPosition = s_MousePosition;
            bool changed = false;
            while (s_Pending.Count > 0)
            {
                Change c = s_Pending.Peek();
                // Once a button or key has changed this frame, a mouse move or a second change to
                // that same button or key waits for the next frame. So a press and release queued
                // together give a down frame, then an up frame. Unity reads its devices instead.
                if (changed && (c.Id < 0 || s_Down.Contains(c.Id) || s_Up.Contains(c.Id)))
                {
                    break;
                }
                s_Pending.Dequeue();
                if (c.Id < 0)
                {
                    s_MousePosition = c.Position;
                }
                else if (c.Held ? s_Held.Add(c.Id) : s_Held.Remove(c.Id))
                {
                    (c.Held ? s_Down : s_Up).Add(c.Id);
                    changed = true;
                }
            }
        }

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }

        public static bool GetMouseButton(int button)
        {
            return s_Held.Contains(button);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return s_Down.Contains(button);
        }

        public static bool GetMouseButtonUp(int button)
        {
            return s_Up.Contains(button);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return s_Down.Contains(1000 + (int)key);
        }

        public static int touchCount
        {
            // A touch is emulated from mouse button 0, both while it is held and in its release
            // frame. Unity reports only real touches here, so with a mouse alone it gives 0.
            get { return s_Held.Contains(0) || s_Up.Contains(0) ? 1 : 0; }
        }

        public static Touch GetTouch(int index)
        {
            if (index < 0 || index >= touchCount)
            {
                throw new ArgumentException("Index out of bounds.");
            }
            TouchPhase phase = s_Down.Contains(0) ? TouchPhase.Began
                : s_Up.Contains(0) ? TouchPhase.Ended
                : s_MousePosition != s_LastPosition ? TouchPhase.Moved : TouchPhase.Stationary;
            return new Touch { fingerId = 0, position = s_MousePosition, phase = phase };
        }
    }
}
