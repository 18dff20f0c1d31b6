// Stand-in for the Unity engine (UnityEngine.ParticleSystem): nothing is emitted; Play starts a run that lasts duration seconds of game time (or forever when loop).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 5f;
        public bool loop = true;
        private float m_ShapeRadius = 1f;
        private bool m_Playing;
        private float m_StartTime;

        public bool isPlaying
        {
            get { return m_Playing && (loop || Time.time - m_StartTime < duration); }
        }

        public ShapeModule shape
        {
            get { return new ShapeModule(this); }
        }

        public void Play()
        {
            m_Playing = true;
            m_StartTime = Time.time;
        }

        // Like Unity's module structs: a handle whose setters change the particle system itself.
        public struct ShapeModule
        {
            private readonly ParticleSystem m_System;

            internal ShapeModule(ParticleSystem system)
            {
                m_System = system;
            }

            public float radius
            {
                get { return m_System.m_ShapeRadius; }
                set { m_System.m_ShapeRadius = value; }
            }
        }
    }
}
