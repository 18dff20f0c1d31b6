// Stand-in for the Unity engine (UnityEngine.Physics): gravity, OverlapSphere and the plain, deterministic step run on EngineLoop.FixedStep.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        // Shapes closer than this count as touching (Unity's contact offset); only deeper ones are pushed apart.
        private const float ContactOffset = 0.01f;
        private const float MaxMovePerSubstep = 0.1f;
        private const int MaxSubsteps = 10;

        private static List<Contact> s_Contacts = new List<Contact>();

        static Physics()
        {
            EngineLoop.FixedStep += Step;
        }

        // Touched by Rigidbody and Collider so that the step is hooked as soon as one exists.
        internal static void Hook()
        {
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            Shape probe = new Shape { sphere = true, center = position, radius = radius, rotation = Quaternion.identity };
            List<Collider> hits = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                Vector3 normal;
                float depth;
                if (c.enabled && Test(probe, Shape.Of(c), out normal, out depth) && depth >= 0f)
                {
                    hits.Add(c);
                }
            }
            return hits.ToArray();
        }

        private struct Shape
        {
            public Collider collider;
            public Rigidbody body;
            public bool sphere;
            public Vector3 center;
            public Quaternion rotation;
            public Vector3 half;
            public float radius;

            public static Shape Of(Collider c)
            {
                Shape s = new Shape { collider = c, body = c.attachedRigidbody, rotation = c.transform.rotation };
                Vector3 scale = c.WorldScale;
                SphereCollider sphere = c as SphereCollider;
                BoxCollider box = c as BoxCollider;
                if (sphere != null)
                {
                    s.sphere = true;
                    s.center = c.WorldPoint(sphere.center);
                    s.radius = sphere.radius * Math.Max(scale.x, Math.Max(scale.y, scale.z));
                }
                else
                {
                    // A collider that is neither a SphereCollider nor a BoxCollider becomes a
                    // zero-size box at its transform's position. Unity gives capsules, meshes and
                    // other colliders their real shape.
                    Vector3 size = box != null ? box.size : Vector3.zero;
                    s.center = c.WorldPoint(box != null ? box.center : Vector3.zero);
                    s.half = new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z) * 0.5f;
                }
                return s;
            }

            // Half size of the world-aligned bounds of a box.
            public Vector3 Extents()
            {
                Vector3 ax = rotation * new Vector3(half.x, 0f, 0f);
                Vector3 ay = rotation * new Vector3(0f, half.y, 0f);
                Vector3 az = rotation * new Vector3(0f, 0f, half.z);
                return new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
                    Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y),
                    Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
            }
        }

        private struct Contact
        {
            public Collider a;
            public Collider b;
            public bool trigger;
            public Vector3 relativeVelocity;
        }

        // normal points from a to b; depth > 0 is penetration, depth in (-ContactOffset, 0] is touching.
        // Spheres are exact, a sphere against a box uses the box's rotation, two boxes compare their world bounds.
        private static bool Test(Shape a, Shape b, out Vector3 normal, out float depth)
        {
            if (a.sphere && b.sphere)
            {
                Vector3 d = b.center - a.center;
                float dist = d.magnitude;
                normal = dist > 1e-6f ? d * (1f / dist) : new Vector3(0f, 1f, 0f);
                depth = a.radius + b.radius - dist;
            }
            else if (a.sphere || b.sphere)
            {
                Shape s = a.sphere ? a : b;
                Shape box = a.sphere ? b : a;
                Vector3 local = Quaternion.Inverse(box.rotation) * (s.center - box.center);
                Vector3 closest = new Vector3(Clamp(local.x, box.half.x), Clamp(local.y, box.half.y), Clamp(local.z, box.half.z));
                Vector3 d = local - closest;
                float dist = d.magnitude;
                Vector3 n;
                if (dist > 1e-6f)
                {
                    n = d * (1f / dist);
                    depth = s.radius - dist;
                }
                else
                {
                    // the centre is inside: out through the nearest face
                    float px = box.half.x - Math.Abs(local.x);
                    float py = box.half.y - Math.Abs(local.y);
                    float pz = box.half.z - Math.Abs(local.z);
                    if (px <= py && px <= pz)
                    {
                        n = new Vector3(local.x >= 0f ? 1f : -1f, 0f, 0f);
                        depth = s.radius + px;
                    }
                    else if (py <= pz)
                    {
                        n = new Vector3(0f, local.y >= 0f ? 1f : -1f, 0f);
                        depth = s.radius + py;
                    }
                    else
                    {
                        n = new Vector3(0f, 0f, local.z >= 0f ? 1f : -1f);
                        depth = s.radius + pz;
                    }
                }
                n = box.rotation * n;
                normal = a.sphere ? n * -1f : n;
            }
            else
            {
                Vector3 ea = a.Extents();
                Vector3 eb = b.Extents();
                Vector3 d = b.center - a.center;
                // Rotated boxes collide as their larger world-aligned bounds. So two turned boxes
                // can report contact and be pushed apart while Unity, which tests the rotated
                // boxes themselves, would still see a gap.
                float ox = ea.x + eb.x - Math.Abs(d.x);
                float oy = ea.y + eb.y - Math.Abs(d.y);
                float oz = ea.z + eb.z - Math.Abs(d.z);
                if (ox <= oy && ox <= oz)
                {
                    normal = new Vector3(d.x >= 0f ? 1f : -1f, 0f, 0f);
                    depth = ox;
                }
                else if (oy <= oz)
                {
                    normal = new Vector3(0f, d.y >= 0f ? 1f : -1f, 0f);
                    depth = oy;
                }
                else
                {
                    normal = new Vector3(0f, 0f, d.z >= 0f ? 1f : -1f);
                    depth = oz;
                }
            }
            return depth > -ContactOffset;
        }

        private static float Clamp(float v, float h)
        {
            return v < -h ? -h : (v > h ? h : v);
        }

        private static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        private static bool IsDynamic(Rigidbody body)
        {
            return body != null && !body.isKinematic;
        }

        private static Vector3 VelocityOf(Rigidbody body)
        {
            return IsDynamic(body) ? body.velocity : Vector3.zero;
        }

        private static void Step(float dt)
        {
            Rigidbody[] bodies = Object.FindObjectsOfType<Rigidbody>();
            List<Collider> colliders = new List<Collider>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (c.enabled)
                {
                    colliders.Add(c);
                }
            }

            float fastest = 0f;
            foreach (Rigidbody body in bodies)
            {
                body.ApplyForces(dt);
                if (body.Awake)
                {
                    fastest = Math.Max(fastest, body.velocity.magnitude);
                }
            }
            int substeps = Math.Min(MaxSubsteps, Math.Max(1, (int)Math.Ceiling(fastest * dt / MaxMovePerSubstep)));
            float h = dt / substeps;

            List<Contact> now = new List<Contact>();
            HashSet<(Collider, Collider)> seen = new HashSet<(Collider, Collider)>();
            HashSet<Rigidbody> touching = new HashSet<Rigidbody>();
            Shape[] shapes = new Shape[colliders.Count];
            for (int step = 0; step < substeps; step++)
            {
                foreach (Rigidbody body in bodies)
                {
                    body.Move(h);
                }
                for (int i = 0; i < shapes.Length; i++)
                {
                    shapes[i] = Shape.Of(colliders[i]);
                }
                for (int i = 0; i < shapes.Length; i++)
                {
                    for (int j = i + 1; j < shapes.Length; j++)
                    {
                        Shape a = shapes[i];
                        Shape b = shapes[j];
                        if (a.body == null ? b.body == null : a.body == b.body)
                        {
                            continue;
                        }
                        bool trigger = a.collider.isTrigger || b.collider.isTrigger;
                        if (!trigger && !IsDynamic(a.body) && !IsDynamic(b.body))
                        {
                            continue;
                        }
                        Vector3 normal;
                        float depth;
                        if (!Test(a, b, out normal, out depth))
                        {
                            continue;
                        }
                        if (seen.Add((a.collider, b.collider)))
                        {
                            now.Add(new Contact { a = a.collider, b = b.collider, trigger = trigger,
                                relativeVelocity = VelocityOf(a.body) - VelocityOf(b.body) });
                        }
                        if (!trigger)
                        {
                            Resolve(a.body, b.body, normal, depth);
                            touching.Add(a.body ?? b.body);
                            touching.Add(b.body ?? a.body);
                        }
                    }
                }
            }
            foreach (Rigidbody body in bodies)
            {
                body.UpdateSleep(touching.Contains(body));
            }
            Dispatch(now);
        }

        // Pushes the bodies apart along the normal (by inverse mass) and removes the closing speed (no bounce,
        // Unity's default material). Static, kinematic and sleeping bodies are not moved unless an awake or
        // kinematic body runs into a sleeping one, which wakes it.
        private static void Resolve(Rigidbody a, Rigidbody b, Vector3 n, float depth)
        {
            bool movingA = a != null && (a.isKinematic || !a.IsSleeping());
            bool movingB = b != null && (b.isKinematic || !b.IsSleeping());
            if (!movingA && !movingB)
            {
                return;
            }
            float wa = IsDynamic(a) ? 1f / a.mass : 0f;
            float wb = IsDynamic(b) ? 1f / b.mass : 0f;
            float w = wa + wb;
            if (w <= 0f)
            {
                return;
            }
            if (depth > 0f)
            {
                if (wa > 0f)
                {
                    a.transform.position = a.transform.position - a.Mask(n * (depth * wa / w));
                    a.WakeUp();
                }
                if (wb > 0f)
                {
                    b.transform.position = b.transform.position + b.Mask(n * (depth * wb / w));
                    b.WakeUp();
                }
            }
            Vector3 va = VelocityOf(a);
            Vector3 vb = VelocityOf(b);
            // Only the speed along the normal is removed, and sliding speed across the surface is
            // kept unchanged. This means there is no friction, whereas Unity's default material
            // applies friction.
            float closing = Dot(vb - va, n);
            if (closing < 0f)
            {
                float j = -closing / w;
                if (wa > 0f)
                {
                    a.velocity = a.Mask(va - n * (j * wa));
                }
                if (wb > 0f)
                {
                    b.velocity = b.Mask(vb + n * (j * wb));
                }
            }
        }

        // Enter for new contacts, Stay for kept ones, Exit for ended collisions; both sides are told.
        private static void Dispatch(List<Contact> now)
        {
            HashSet<(Collider, Collider)> before = Keys(s_Contacts);
            HashSet<(Collider, Collider)> after = Keys(now);
            List<Contact> ended = s_Contacts;
            s_Contacts = now;
            // Trigger contacts only ever produce OnTriggerEnter. Unity also sends OnTriggerStay on
            // each step and OnTriggerExit when the overlap ends.
            foreach (Contact c in now)
            {
                bool kept = before.Contains((c.a, c.b));
                if (!c.trigger)
                {
                    Send(c, kept ? "OnCollisionStay" : "OnCollisionEnter");
                }
                else if (!kept)
                {
                    Send(c, "OnTriggerEnter");
                }
            }
            foreach (Contact c in ended)
            {
                if (!c.trigger && !after.Contains((c.a, c.b)) && c.a != null && c.b != null)
                {
                    Send(c, "OnCollisionExit");
                }
            }
        }

        private static HashSet<(Collider, Collider)> Keys(List<Contact> contacts)
        {
            HashSet<(Collider, Collider)> keys = new HashSet<(Collider, Collider)>();
            foreach (Contact c in contacts)
            {
                keys.Add((c.a, c.b));
                keys.Add((c.b, c.a));
            }
            return keys;
        }

        private static void Send(Contact c, string message)
        {
            Deliver(c.a, c.b, c.relativeVelocity, message, c.trigger);
            Deliver(c.b, c.a, c.relativeVelocity * -1f, message, c.trigger);
        }

        // To the collider's object and, if different, to its Rigidbody's object; a trigger message carries
        // the other collider, a collision message a Collision about the other body. A collider whose object an earlier
        // message of the same step deactivated has left the scene: its contacts are not reported.
        private static void Deliver(Collider self, Collider other, Vector3 relativeVelocity, string message, bool trigger)
        {
            if (self == null || other == null || !self.gameObject.activeInHierarchy || !other.gameObject.activeInHierarchy)
            {
                return;
            }
            object arg = trigger ? (object)other : new Collision(other, other.attachedRigidbody, relativeVelocity);
            GameObject own = self.gameObject;
            Rigidbody body = self.attachedRigidbody;
            own.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
            if (body != null && body.gameObject != own)
            {
                body.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
