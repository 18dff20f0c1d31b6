/*
 * Routes JSON reading and writing to Unity's JsonUtility, so its rules apply: the top level must
 * be an object, and dictionaries are not serialized directly.
 */
using System;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// JSON 读写：按 JsonUtility 的规则（公有字段和 [SerializeField] 私有字段）
    /// </summary>
    public static class JsonUtil
    {
        public static object ImportFromJsonContent(string content, Type type)
        {
            return JsonUtility.FromJson(content, type);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            return JsonUtility.ToJson(obj, prettyPrint);
        }
    }
}
