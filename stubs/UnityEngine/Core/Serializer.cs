// Stand-in for the Unity engine (serialization rules): which fields Unity serializes, the defaults it gives them, and Instantiate's deep copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();

        void OnAfterDeserialize();
    }

    internal static class Serializer
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<Type, FieldInfo[]> s_Serialized = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<Type, FieldInfo[]> s_All = new Dictionary<Type, FieldInfo[]>();

        internal static bool IsStubType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        // The engine's own base classes: their state is never copied as fields.
        private static bool IsCore(Type t)
        {
            return t == typeof(object) || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }

        internal static bool IsSerializableClass(Type t)
        {
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsInterface
                && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System", StringComparison.Ordinal);
        }

        private static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        // Field types Unity serializes: primitives, enums, strings, engine objects, [Serializable] classes and structs, and arrays or Lists of them.
        internal static bool IsSerializableType(Type t)
        {
            if (t.IsArray || IsList(t))
            {
                Type e = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                return (!t.IsArray || t.GetArrayRank() == 1) && !e.IsArray && !IsList(e) && IsSerializableType(e);
            }
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsSerializableClass(t);
        }

        // Public fields and [SerializeField] private ones, base class first; not static, const, readonly or [NonSerialized].
        internal static FieldInfo[] SerializedFields(Type type)
        {
            lock (s_Serialized)
            {
                if (!s_Serialized.TryGetValue(type, out FieldInfo[] fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type t = type; !(t is null) && !IsCore(t); t = t.BaseType)
                    {
                        List<FieldInfo> own = new List<FieldInfo>();
                        foreach (FieldInfo f in t.GetFields(Declared))
                        {
                            if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false)
                                && IsSerializableType(f.FieldType))
                            {
                                own.Add(f);
                            }
                        }
                        list.InsertRange(0, own);
                    }
                    fields = list.ToArray();
                    s_Serialized[type] = fields;
                }
                return fields;
            }
        }

        // Every instance field but [NonSerialized] ones (for the engine's own components).
        private static FieldInfo[] AllFields(Type type)
        {
            if (!s_All.TryGetValue(type, out FieldInfo[] fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; !(t is null) && !IsCore(t); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(Declared))
                    {
                        if (!f.IsDefined(typeof(NonSerializedAttribute), false))
                        {
                            list.Add(f);
                        }
                    }
                }
                fields = list.ToArray();
                s_All[type] = fields;
            }
            return fields;
        }

        // As Unity: the parameterless constructor if there is one, else an object with no constructor run.
        internal static object CreateInstance(Type t)
        {
            if (t.IsValueType)
            {
                return Activator.CreateInstance(t);
            }
            ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return ctor is null ? RuntimeHelpers.GetUninitializedObject(t) : ctor.Invoke(null);
        }

        // Unity's serialized defaults: "" for strings, empty lists and arrays, [Serializable] class fields created.
        internal static void ApplyDefaults(object target, int depth)
        {
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                Type t = f.FieldType;
                if (t.IsValueType || typeof(Object).IsAssignableFrom(t) || f.GetValue(target) != null)
                {
                    continue;
                }
                if (t == typeof(string))
                {
                    f.SetValue(target, "");
                }
                else if (t.IsArray)
                {
                    f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                }
                else if (IsList(t))
                {
                    f.SetValue(target, Activator.CreateInstance(t));
                }
                else if (depth < 7)
                {
                    object value = CreateInstance(t);
                    ApplyDefaults(value, depth + 1);
                    f.SetValue(target, value);
                }
            }
        }

        // A copy of a field value: engine objects of the copied tree are replaced by their copies; lists, arrays and
        // [Serializable] objects are copied deeply; anything else is shared.
        internal static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v is null)
            {
                return null;
            }
            if (v is Object uo)
            {
                return map.TryGetValue(uo, out Object copy) ? copy : uo;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string || depth > 10)
            {
                return v;
            }
            if (v is Array a)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    copy.SetValue(CloneValue(a.GetValue(i), map, depth + 1), i);
                }
                return copy;
            }
            if (IsList(t))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                {
                    list.Add(CloneValue(item, map, depth + 1));
                }
                return list;
            }
            if (IsSerializableClass(t))
            {
                object copy = CreateInstance(t);
                CopyFields(v, copy, map, depth + 1);
                return copy;
            }
            return v;
        }

        // Engine components (ours) copy every field; the game's copy the fields Unity serializes.
        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            // Copies field values directly and calls no ISerializationCallbackReceiver method,
            // whereas Unity's Instantiate serializes the original and so calls OnBeforeSerialize
            // on it and OnAfterDeserialize on the copy.
            Type t = src.GetType();
            foreach (FieldInfo f in IsStubType(t) ? AllFields(t) : SerializedFields(t))
            {
                f.SetValue(dst, CloneValue(f.GetValue(src), map, depth));
            }
        }
    }

    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldStays, bool placed, Vector3 position, Quaternion rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original is GameObject g ? g : original is Component c ? c.m_GameObject : null;
            if (source is null)
            {
                return original.ShallowClone();
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<GameObject> made = new List<GameObject>();
            GameObject root = CopyTree(source, null, map, made);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from)
                {
                    Component to = (Component)pair.Value;
                    Serializer.CopyFields(from, to, map, 0);
                    if (from is Behaviour b)
                    {
                        ((Behaviour)to).m_Enabled = b.m_Enabled;
                    }
                    if (from is Transform ft)
                    {
                        Transform tt = (Transform)to;
                        tt.m_LocalPosition = ft.m_LocalPosition;
                        tt.m_LocalRotation = ft.m_LocalRotation;
                        tt.m_LocalScale = ft.m_LocalScale;
                    }
                }
            }
            root.name = source.name + "(Clone)";
            Transform rt = root.m_Transform;
            Transform st = source.m_Transform;
            if (placed)
            {
                rt.SetParent(parent, false);
                rt.position = position;
                rt.rotation = rotation;
            }
            else if (!(parent is null))
            {
                rt.SetParent(parent, false);
                if (worldStays)
                {
                    rt.position = st.position;
                    rt.rotation = st.rotation;
                }
            }
            else
            {
                rt.m_LocalPosition = st.position;
                rt.m_LocalRotation = st.rotation;
            }
            foreach (GameObject go in made)
            {
                foreach (Component comp in go.m_Components.ToArray())
                {
                    if (comp is MonoBehaviour mb && !mb.m_Awoken && !mb.m_Destroyed && go.activeInHierarchy)
                    {
                        Lifecycle.Awaken(mb);
                    }
                }
            }
            return map[original];
        }

        // The objects and components, created without messages; fields are copied once all exist.
        private static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> made)
        {
            GameObject go = new GameObject(src.name, true);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.tag = src.tag;
            go.layer = src.layer;
            made.Add(go);
            map[src] = go;
            if (src.m_Transform is RectTransform)
            {
                go.ReplaceTransform(new RectTransform());
            }
            map[src.m_Transform] = go.m_Transform;
            if (!(parent is null))
            {
                go.m_Transform.m_Parent = parent;
                parent.m_Children.Add(go.m_Transform);
            }
            foreach (Component c in src.m_Components)
            {
                if (!(c is Transform))
                {
                    Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                    go.Attach(copy);
                    map[c] = copy;
                }
            }
            foreach (Transform child in src.m_Transform.m_Children)
            {
                CopyTree(child.m_GameObject, go.m_Transform, map, made);
            }
            return go;
        }
    }
}
