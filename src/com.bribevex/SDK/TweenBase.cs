/*
 * Drives a one-shot DOTween scale animation on this component's own transform. PerformActing runs
 * From to To and PerformReverseActing runs To to From. Both first kill any running tween, so a
 * component has at most one active tween. The node is snapped to the start scale before tweening,
 * and z stays 1. OnStop fires only when a tween completes, not when StopActing kills it.
 */
using System;
using com.bribevex.Common;
using DG.Tweening;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 界面动效：按 ActingType 把节点从 From 变到 To（反向为 To 到 From），结束时调用 OnStop
    /// </summary>
    public abstract class TweenBase : MonoBehaviour
    {
        /// <summary>
        /// Tween settings serialized with the component; From and To are x and y scale factors.
        /// </summary>
        [Serializable]
        public class Data
        {
            public float Time = 0.3f;
            public Vector2 From = Vector2.one;
            public Vector2 To = Vector2.one;
            public LoopType LoopType = LoopType.Restart;
            public Ease DoTweenType = Ease.OutQuad;
        }

        public ActingType ActingType = ActingType.Scale;

        public Data TweenData = new Data();

        public Action OnStop;

        private Tweener _tweener;

        public float TotalTime
        {
            get { return TweenData.Time; }
        }

        public void PerformActing()
        {
            Perform(TweenData.From, TweenData.To);
        }

        public void PerformReverseActing()
        {
            Perform(TweenData.To, TweenData.From);
        }

        public void StopActing()
        {
            if (null != _tweener)
            {
                _tweener.Kill();
                _tweener = null;
            }
        }

        private void Perform(Vector2 from, Vector2 to)
        {
            StopActing();
            // Only ActingType.Scale is animated; any other type logs an error and leaves the node
            // untouched.
            if (ActingType.Scale != ActingType)
            {
                LogManager.LogError("TweenBase: unsupported ", ActingType, " on ", name);
                return;
            }
            transform.localScale = new Vector3(from.x, from.y, 1f);
            _tweener = transform.DOScale(new Vector3(to.x, to.y, 1f), TweenData.Time)
                .SetEase(TweenData.DoTweenType)
                .SetLoops(1, TweenData.LoopType)
                .OnComplete(() =>
                {
                    // Cleared before OnStop, so a handler that starts a new tween on this
                    // component keeps its new tweener instead of having it wiped.
                    _tweener = null;
                    if (null != OnStop)
                    {
                        OnStop();
                    }
                });
        }
    }
}
