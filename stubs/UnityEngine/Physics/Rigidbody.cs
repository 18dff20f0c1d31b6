// Stand-in for the Unity engine (UnityEngine.Rigidbody, RigidbodyConstraints, ForceMode): a body moved by the plain simulation in Physics.cs.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's enum also has None, FreezeRotationY and the combined FreezePosition, FreezeRotation
    /// and FreezeAll members; the members kept here have Unity's values.
    /// </summary>
    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezeRotationX = 16,
        FreezeRotationZ = 64
    }

    /// <summary>
    /// Unity also has Acceleration and VelocityChange; this stub keeps only these two, with Unity's
    /// values.
    /// </summary>
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1
    }

    public class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;
        private const float SleepEnergy = 0.005f;
        private RigidbodyConstraints m_Constraints;
        private Vector3 m_Velocity;
        private Vector3 m_PendingVelocity;
        private Vector3 m_PendingAcceleration;
        private bool m_Sleeping;

        static Rigidbody()
        {
            Physics.Hook();
        }

        public Vector3 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; m_Sleeping = false; }
        }

        public RigidbodyConstraints constraints
        {
            get { return m_Constraints; }
            set { m_Constraints = value; m_Sleeping = false; }
        }

        public void AddForce(Vector3 force)
        {
            AddForce(force, ForceMode.Force);
        }

        // Forces are applied at the next simulation step, as in Unity.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic)
            {
                return;
            }
            Vector3 change = force * (1f / mass);
            if (mode == ForceMode.Force)
            {
                m_PendingAcceleration = m_PendingAcceleration + change;
            }
            else
            {
                m_PendingVelocity = m_PendingVelocity + change;
            }
            m_Sleeping = false;
        }

        public void Sleep()
        {
            m_Velocity = Vector3.zero;
            m_PendingVelocity = Vector3.zero;
            m_PendingAcceleration = Vector3.zero;
            m_Sleeping = true;
        }

        public void WakeUp()
        {
            m_Sleeping = false;
        }

        public bool IsSleeping()
        {
            return m_Sleeping;
        }

        internal bool Awake
        {
            get { return !isKinematic && !m_Sleeping; }
        }

        // Zeroes the components that the position constraints freeze.
        internal Vector3 Mask(Vector3 v)
        {
            if ((m_Constraints & RigidbodyConstraints.FreezePositionX) != 0)
            {
                v.x = 0f;
            }
            if ((m_Constraints & RigidbodyConstraints.FreezePositionY) != 0)
            {
                v.y = 0f;
            }
            if ((m_Constraints & RigidbodyConstraints.FreezePositionZ) != 0)
            {
                v.z = 0f;
            }
            return v;
        }

        // Once a step: the forces added since the last step change the velocity.
        internal void ApplyForces(float dt)
        {
            if (!isKinematic)
            {
                m_Velocity = m_Velocity + m_PendingVelocity + m_PendingAcceleration * dt;
            }
            m_PendingVelocity = Vector3.zero;
            m_PendingAcceleration = Vector3.zero;
        }

        // Gravity, drag and the position constraints, then the move; kinematic and sleeping bodies stay.
        internal void Move(float dt)
        {
            if (isKinematic || m_Sleeping)
            {
                return;
            }
            if (useGravity)
            {
                m_Velocity = m_Velocity + Physics.gravity * dt;
            }
            // Only position freezes take effect, since this stub never rotates a body.
            m_Velocity = Mask(m_Velocity * Math.Max(0f, 1f - drag * dt));
            transform.position = transform.position + m_Velocity * dt;
        }

        // After a step: a slow body that rests on something (or floats by design) goes to sleep.
        internal void UpdateSleep(bool touching)
        {
            bool falls = useGravity && (m_Constraints & RigidbodyConstraints.FreezePositionY) == 0;
            if (!isKinematic && !m_Sleeping && (touching || !falls)
                && 0.5f * m_Velocity.sqrMagnitude < SleepEnergy)
            {
                m_Velocity = Vector3.zero;
                m_Sleeping = true;
            }
        }
    }
}
