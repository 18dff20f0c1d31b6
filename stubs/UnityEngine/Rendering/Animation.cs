// Stand-in for the Unity engine (UnityEngine.Animation, AnimationCurve, Keyframe): no clips are played; a curve evaluates its keys linearly.
using System;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private bool m_Playing;

        public bool isPlaying
        {
            get { return m_Playing; }
        }

        public bool Play()
        {
            m_Playing = true;
            return true;
        }

        public void Stop()
        {
            m_Playing = false;
        }
    }

    public struct Keyframe
    {
        public float time;
        public float value;
    }

    [Serializable]
    public class AnimationCurve
    {
        public Keyframe[] keys;

        public AnimationCurve()
        {
            keys = new Keyframe[0];
        }

        // Straight lines between the keys, held flat before the first and after the last; 0 without keys.
        public float Evaluate(float time)
        {
            if (keys == null || keys.Length == 0)
            {
                return 0f;
            }
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (time < keys[i].time)
                {
                    Keyframe a = keys[i - 1];
                    Keyframe b = keys[i];
                    return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }
}
