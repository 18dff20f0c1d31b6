// Stand-in for the Unity engine (UnityEngine.Object): fake null once destroyed, Destroy at the end of the frame, Instantiate as a deep copy.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name
        {
            // Returns the name even after the object is destroyed, unlike Unity, which throws a
            // MissingReferenceException when a destroyed object's name is read.
            get { return m_Name; }
            set { m_Name = value; }
        }

        // Unity's comparison: a destroyed object equals null.
        public static bool operator ==(Object x, Object y)
        {
            if (x is null)
            {
                return y is null || y.m_Destroyed;
            }
            if (y is null)
            {
                return x.m_Destroyed;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !(exists is null) && !exists.m_Destroyed;
        }

        public override bool Equals(object other)
        {
            if (other is Object o)
            {
                return this == o;
            }
            return other == null && m_Destroyed;
        }

        public override int GetHashCode()
        {
            return RuntimeHelpers.GetHashCode(this);
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!(obj is null))
            {
                EngineLoop.ScheduleDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!(obj is null) && !obj.m_Destroyed)
            {
                obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            m_Destroyed = true;
        }

        /// <summary>
        /// Has no effect in this stub, unlike Unity, where it keeps the object alive when a new
        /// scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null, false, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Instantiate(original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Cloner.Clone(original, parent, worldPositionStays, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent, false, true, position, rotation);
        }

        // Instantiate of an object that is neither a GameObject nor a component: a field-by-field copy.
        internal virtual Object ShallowClone()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_Destroyed = false;
            copy.m_Name = m_Name + "(Clone)";
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        }

        // Components of active objects in the scene (prefab templates are not in the scene).
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.s_Scene.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                    continue;
                }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }
    }
}
