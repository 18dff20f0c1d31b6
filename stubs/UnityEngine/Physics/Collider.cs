// Stand-in for the Unity engine (UnityEngine.Collider, SphereCollider, BoxCollider): shapes tested by the plain simulation in Physics.cs.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        static Collider()
        {
            Physics.Hook();
        }

        // The Rigidbody on this object or the nearest parent, as in Unity.
        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody body = t.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }

        // Scale of this object in the world (product of the local scales up the parents).
        internal Vector3 WorldScale
        {
            get
            {
                Vector3 s = new Vector3(1f, 1f, 1f);
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Vector3 l = t.localScale;
                    s = new Vector3(s.x * l.x, s.y * l.y, s.z * l.z);
                }
                return new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z));
            }
        }

        internal Vector3 WorldPoint(Vector3 local)
        {
            Vector3 s = WorldScale;
            return transform.position + transform.rotation * new Vector3(local.x * s.x, local.y * s.y, local.z * s.z);
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }
}
