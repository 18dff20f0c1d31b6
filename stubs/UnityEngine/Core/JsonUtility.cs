// Stand-in for the Unity engine (UnityEngine.JsonUtility): Unity's serialization rules on top of Newtonsoft.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        private static readonly JsonSerializerSettings s_Settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityContractResolver(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            DateParseHandling = DateParseHandling.None
        };

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj is null)
            {
                return "";
            }
            // A primitive, string or array comes out here as a plain JSON value or array, unlike
            // Unity, which writes only the public fields of what it is given and so gives "{}" for
            // these.
            return JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, s_Settings);
        }

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            // Any JSON value and any type is read here, while Unity's FromJson throws an
            // ArgumentException when the JSON is not an object or the type derives from
            // UnityEngine.Object.
            return JsonConvert.DeserializeObject(json, type, s_Settings);
        }

        // Fields only: public ones and [SerializeField] private ones of serializable types; engine object references are left out.
        private sealed class UnityContractResolver : DefaultContractResolver
        {
            // Any class or struct of the game is an object of fields, even one that is enumerable.
            protected override JsonContract CreateContract(Type objectType)
            {
                if (objectType.IsPrimitive || objectType.IsEnum || objectType.IsArray || objectType == typeof(string)
                    || (objectType.Namespace ?? "").StartsWith("System", StringComparison.Ordinal))
                {
                    return base.CreateContract(objectType);
                }
                return CreateObjectContract(objectType);
            }

            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                List<MemberInfo> members = new List<MemberInfo>();
                foreach (FieldInfo f in Serializer.SerializedFields(objectType))
                {
                    if (!IsObjectReference(f.FieldType))
                    {
                        members.Add(f);
                    }
                }
                return members;
            }

            private static bool IsObjectReference(Type t)
            {
                Type e = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : t;
                return typeof(Object).IsAssignableFrom(e);
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                property.Readable = true;
                property.Writable = true;
                property.ValueProvider = new NullAsDefault((FieldInfo)member);
                return property;
            }

            protected override JsonObjectContract CreateObjectContract(Type objectType)
            {
                JsonObjectContract contract = base.CreateObjectContract(objectType);
                contract.DefaultCreator = () => Serializer.CreateInstance(objectType);
                contract.DefaultCreatorNonPublic = false;
                if (typeof(ISerializationCallbackReceiver).IsAssignableFrom(objectType))
                {
                    contract.OnSerializingCallbacks.Add((o, context) => ((ISerializationCallbackReceiver)o).OnBeforeSerialize());
                    contract.OnDeserializedCallbacks.Add((o, context) => ((ISerializationCallbackReceiver)o).OnAfterDeserialize());
                }
                return contract;
            }
        }

        // Unity writes a null string as "", a null list or array as [], a null [Serializable] object as a new one.
        private sealed class NullAsDefault : IValueProvider
        {
            private readonly FieldInfo m_Field;

            internal NullAsDefault(FieldInfo field)
            {
                m_Field = field;
            }

            public object GetValue(object target)
            {
                object value = m_Field.GetValue(target);
                Type t = m_Field.FieldType;
                if (!(value is null) || t.IsValueType)
                {
                    return value;
                }
                if (t == typeof(string))
                {
                    return "";
                }
                if (t.IsArray)
                {
                    return Array.CreateInstance(t.GetElementType(), 0);
                }
                return typeof(IList).IsAssignableFrom(t) ? Activator.CreateInstance(t) : Serializer.CreateInstance(t);
            }

            public void SetValue(object target, object value)
            {
                m_Field.SetValue(target, value);
            }
        }
    }
}
