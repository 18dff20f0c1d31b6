/*
 * Plays, reverses or stops every TweenBase under this node as one group, inactive children
 * included. TimeInSeconds is the longest child time, so callers can wait for the whole group.
 */
using System;
using UnityEngine;

namespace com.bribevex.SDK
{
    /// <summary>
    /// 一组界面动效（子节点上的 TweenBase），按组类型由界面统一播放/停止
    /// </summary>
    public class TweenGroup : MonoBehaviour
    {
        public UIActorGroupType UiActorGroupType = UIActorGroupType.Default;

        public float TimeInSeconds
        {
            get
            {
                // Starts at 0, so a group with no tweens reports 0 seconds; children of 0.3 and
                // 0.5 give 0.5.
                float timeInSeconds = 0;
                foreach (var tween in GetComponentsInChildren<TweenBase>(true))
                {
                    timeInSeconds = Math.Max(timeInSeconds, tween.TotalTime);
                }
                return timeInSeconds;
            }
        }

        public void Play(bool isReverse)
        {
            foreach (var tween in GetComponentsInChildren<TweenBase>(true))
            {
                if (isReverse)
                {
                    tween.PerformReverseActing();
                }
                else
                {
                    tween.PerformActing();
                }
            }
        }

        public void StopPlay()
        {
            foreach (var tween in GetComponentsInChildren<TweenBase>(true))
            {
                tween.StopActing();
            }
        }
    }
}
