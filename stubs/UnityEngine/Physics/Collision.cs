// Stand-in for the Unity engine (UnityEngine.Collision): what OnCollisionEnter/Stay/Exit receive about the other body.
namespace UnityEngine
{
    public class Collision
    {
        private readonly Collider m_Collider;
        private readonly Rigidbody m_Rigidbody;
        private readonly Vector3 m_RelativeVelocity;

        internal Collision(Collider other, Rigidbody otherBody, Vector3 relativeVelocity)
        {
            m_Collider = other;
            m_Rigidbody = otherBody;
            m_RelativeVelocity = relativeVelocity;
        }

        public Collider collider
        {
            get { return m_Collider; }
        }

        // The other body's object when it has a Rigidbody, else the other collider's object (Unity's rule).
        public GameObject gameObject
        {
            get { return m_Rigidbody != null ? m_Rigidbody.gameObject : m_Collider.gameObject; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Vector3 relativeVelocity
        {
            get { return m_RelativeVelocity; }
        }
    }
}
