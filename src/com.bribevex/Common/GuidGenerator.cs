/*
 * Hands out string ids from a per-type counter that lasts for the life of the process.
 */
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 按对象类型生成进程内唯一的 Id
    /// </summary>
    public static class GuidGenerator
    {
        private static readonly Dictionary<ObjectType, long> s_LastIds = new Dictionary<ObjectType, long>();

        /// <summary>
        /// 生成 Id，形如 "CountDown_1"；tag 不为 '\0' 时加在类型名后面
        /// </summary>
        public static string GenerateGUID(ObjectType type, char tag = '\0')
        {
            long id;
            // A type seen for the first time leaves id at 0, so its first id is 1.
            s_LastIds.TryGetValue(type, out id);
            s_LastIds[type] = ++id;
            // With tag 'x', the third call for a type gives its name followed by x_3.
            return '\0' == tag ? type + "_" + id : type.ToString() + tag + "_" + id;
        }
    }
}
