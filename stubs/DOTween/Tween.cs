// Small replacement for DOTween (DG.Tweening), written from the game's callers: tweens, sequences, eases, loops and the frame runner.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InBack, OutBack
    }

    public enum LoopType
    {
        Restart, Yoyo
    }

    public enum RotateMode
    {
        Fast
    }

    public delegate void TweenCallback();

    /// <summary>A timed change: waits its delay, then plays its loops; runs its OnComplete once at the end.</summary>
    public abstract class Tween
    {
        internal float Delay;
        internal int Loops = 1; // -1 = infinite
        internal LoopType LoopKind;
        internal bool Playing = true;
        internal bool InSequence;
        internal bool Done;
        internal TweenCallback Completed;
        private bool started;
        private double elapsed;

        internal abstract float Duration { get; }
        internal abstract bool TargetAlive { get; }
        protected abstract void Begin();
        protected abstract void Apply(float time);

        // Length on a parent's timeline; a child with infinite loops counts one loop.
        internal float Span
        {
            get { return Delay + Duration * Math.Max(Loops, 1); }
        }

        /// <summary>Stops the tween; with complete, first jumps to its end and runs OnComplete.</summary>
        public void Kill(bool complete = false)
        {
            if (Done)
            {
                return;
            }
            Done = true;
            if (complete && Loops >= 0)
            {
                Seek(double.MaxValue);
                Completed?.Invoke();
            }
        }

        // Puts the tween at 'time' seconds after it began playing (delay included); true once it is at its end.
        internal bool Seek(double time)
        {
            double t = time - Delay;
            if (t < 0 && !started)
            {
                return false;
            }
            if (!started)
            {
                started = true;
                Begin();
            }
            double d = Duration;
            int loops = Math.Max(Loops, 1);
            bool end = d <= 0 || (Loops >= 0 && t >= d * loops - 1e-6);
            long loop = end ? loops - 1 : (long)Math.Floor(Math.Max(t, 0) / d);
            double local = end ? d : Math.Max(t, 0) - loop * d;
            if (LoopKind == LoopType.Yoyo && loop % 2 == 1)
            {
                local = d - local;
            }
            Apply((float)local);
            return end;
        }

        internal void Step(float deltaTime)
        {
            if (!TargetAlive)
            {
                Done = true;
                return;
            }
            if (!Playing)
            {
                return;
            }
            elapsed += deltaTime;
            if (Seek(elapsed))
            {
                Done = true;
                Completed?.Invoke();
            }
        }
    }

    /// <summary>A tween of one value of one object, from its value when the tween starts (after the delay) to an end value.</summary>
    public class Tweener : Tween
    {
        internal Ease EaseKind = Ease.OutQuad;
        private readonly UnityEngine.Object target;
        private readonly float duration;
        private readonly Func<Action<float>> begin;
        private Action<float> set;

        // begin reads the start value and returns the setter for an eased fraction (exactly 1 at the end).
        internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
        }

        internal override float Duration
        {
            get { return duration; }
        }

        internal override bool TargetAlive
        {
            get { return target != null; }
        }

        protected override void Begin()
        {
            set = begin();
        }

        protected override void Apply(float time)
        {
            set(Evaluate(EaseKind, duration > 0 ? time / duration : 1f));
        }

        // Robert Penner's easing curves; Back overshoots by s = 1.70158.
        internal static float Evaluate(Ease ease, float p)
        {
            if (p >= 1f)
            {
                return 1f;
            }
            const float s = 1.70158f;
            float q = p - 1f;
            switch (ease)
            {
                case Ease.InSine: return 1f - MathF.Cos(p * MathF.PI / 2f);
                case Ease.OutSine: return MathF.Sin(p * MathF.PI / 2f);
                case Ease.InOutSine: return (1f - MathF.Cos(p * MathF.PI)) / 2f;
                case Ease.InQuad: return p * p;
                case Ease.OutQuad: return p * (2f - p);
                case Ease.InOutQuad: return p < 0.5f ? 2f * p * p : 1f - 2f * q * q;
                case Ease.InBack: return p * p * ((s + 1f) * p - s);
                case Ease.OutBack: return q * q * ((s + 1f) * q + s) + 1f;
                default: return p;
            }
        }
    }

    /// <summary>Tweens placed on a timeline; the sequence itself is not eased.</summary>
    public sealed class Sequence : Tween
    {
        private readonly List<(float At, Tween Part)> parts = new List<(float At, Tween Part)>();
        private float end;
        private float lastStart;

        internal override float Duration
        {
            get { return end; }
        }

        internal override bool TargetAlive
        {
            get { return parts.TrueForAll(p => p.Part.TargetAlive); }
        }

        public Sequence Append(Tween tween)
        {
            lastStart = end;
            return Add(end, tween);
        }

        public Sequence Join(Tween tween)
        {
            return Add(lastStart, tween);
        }

        public Sequence AppendInterval(float interval)
        {
            lastStart = end;
            end += interval;
            return this;
        }

        private Sequence Add(float at, Tween tween)
        {
            tween.InSequence = true;
            parts.Add((at, tween));
            end = Math.Max(end, at + tween.Span);
            return this;
        }

        protected override void Begin()
        {
        }

        // Parts not reached yet go back to their start (right to left), finished parts to their end (left to right),
        // running parts last, so that parts on the same value leave the one the time is in.
        protected override void Apply(float time)
        {
            for (int i = parts.Count - 1; i >= 0; i--)
            {
                if (parts[i].At > time)
                {
                    parts[i].Part.Seek(time - parts[i].At);
                }
            }
            foreach ((float at, Tween part) in parts)
            {
                if (at + part.Span < time)
                {
                    part.Seek(time - at);
                }
            }
            foreach ((float at, Tween part) in parts)
            {
                if (at <= time && time <= at + part.Span)
                {
                    part.Seek(time - at);
                }
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.Completed = action;
            return tween;
        }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            tween.Loops = loops;
            tween.LoopKind = loopType;
            return tween;
        }

        public static T SetDelay<T>(this T tween, float delay) where T : Tween
        {
            tween.Delay = delay;
            return tween;
        }

        public static T SetEase<T>(this T tween, Ease ease) where T : Tweener
        {
            tween.EaseKind = ease;
            return tween;
        }

        public static T Pause<T>(this T tween) where T : Tween
        {
            tween.Playing = false;
            return tween;
        }

        public static T Play<T>(this T tween) where T : Tween
        {
            tween.Playing = true;
            return tween;
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> live = new List<Tween>();
        private static TweenRunner runner;

        public static Sequence Sequence()
        {
            return Track(new Sequence());
        }

        internal static T Track<T>(T tween) where T : Tween
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<TweenRunner>();
            }
            live.Add(tween);
            return tween;
        }

        // Advances the tweens live at the start of the frame; those made during it start next frame.
        internal static void Step(float deltaTime)
        {
            int count = live.Count;
            for (int i = 0; i < count; i++)
            {
                Tween tween = live[i];
                if (!tween.Done && !tween.InSequence)
                {
                    tween.Step(deltaTime);
                }
            }
            live.RemoveAll(t => t.Done || t.InSequence);
        }
    }

    internal sealed class TweenRunner : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Step(Time.deltaTime);
        }
    }
}
