// Small replacement for DOTween (DG.Tweening), written from the game's callers: the DO... shortcuts on Transform, Camera and Image.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, duration, () => Move(target.position, endValue, v => target.position = v));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, duration, () => Move(target.localPosition, endValue, v => target.localPosition = v));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                Vector3 p = target.localPosition;
                return Move(p, new Vector3(endValue, p.y, p.z), v =>
                {
                    Vector3 now = target.localPosition;
                    target.localPosition = new Vector3(v.x, now.y, now.z);
                });
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Make(target, duration, () =>
            {
                Vector3 p = target.localPosition;
                return Move(p, new Vector3(p.x, endValue, p.z), v =>
                {
                    Vector3 now = target.localPosition;
                    target.localPosition = new Vector3(now.x, snapping ? MathF.Round(v.y) : v.y, now.z);
                });
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Make(target, duration, () => Move(target.localScale, endValue, v => target.localScale = v));
        }

        // Fast: each Euler angle turns the short way (at most 180 degrees) to the end angles.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Make(target, duration, () => Turn(target.eulerAngles, endValue, v => target.eulerAngles = v));
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Make(target, duration, () => Turn(target.localEulerAngles, endValue, v => target.localEulerAngles = v));
        }

        public static Tweener DOColor(this Camera target, Color endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                Color s = target.backgroundColor;
                return k => target.backgroundColor = k == 1f ? endValue : new Color(s.r + (endValue.r - s.r) * k,
                    s.g + (endValue.g - s.g) * k, s.b + (endValue.b - s.b) * k, s.a + (endValue.a - s.a) * k);
            });
        }

        /// <summary>
        /// Here endValue is used as given, while DOTween first clamps it to 0..1. The Image still
        /// clamps every value it is set to, so intermediate steps differ when endValue is out of
        /// range.
        /// </summary>
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return Make(target, duration, () =>
            {
                float s = target.fillAmount;
                return k => target.fillAmount = k == 1f ? endValue : s + (endValue - s) * k;
            });
        }

        private static Tweener Make(UnityEngine.Object target, float duration, Func<Action<float>> begin)
        {
            return DOTween.Track(new Tweener(target, duration, begin));
        }

        private static Action<float> Move(Vector3 s, Vector3 e, Action<Vector3> set)
        {
            return k => set(k == 1f ? e : new Vector3(s.x + (e.x - s.x) * k, s.y + (e.y - s.y) * k, s.z + (e.z - s.z) * k));
        }

        private static Action<float> Turn(Vector3 s, Vector3 e, Action<Vector3> set)
        {
            Action<float> move = Move(s, new Vector3(s.x + ShortAngle(s.x, e.x), s.y + ShortAngle(s.y, e.y), s.z + ShortAngle(s.z, e.z)), set);
            return k =>
            {
                if (k == 1f)
                {
                    set(e);
                }
                else
                {
                    move(k);
                }
            };
        }

        private static float ShortAngle(float from, float to)
        {
            float d = (to - from) % 360f;
            return d > 180f ? d - 360f : d < -180f ? d + 360f : d;
        }
    }
}
