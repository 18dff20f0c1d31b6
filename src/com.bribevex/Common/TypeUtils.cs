/*
 * Enum helpers that count values, find an invalid marker and test validity, treating a member
 * named Invalid as the marker.
 */
using System;

namespace com.bribevex.Common
{
    /// <summary>
    /// 枚举工具
    /// </summary>
    public static class TypeUtils
    {
        private const string InvalidName = "Invalid";

        public static int GetEnumCount<T>() where T : struct, Enum
        {
            return Enum.GetValues(typeof(T)).Length;
        }

        /// <summary>
        /// 枚举的无效值：有名为 Invalid 的成员时取它，否则为 -1
        /// </summary>
        public static T GetEnumInvalid<T>() where T : struct, Enum
        {
            if (Enum.IsDefined(typeof(T), InvalidName))
            {
                return (T)Enum.Parse(typeof(T), InvalidName);
            }
            // Without an Invalid member, -1 is returned even if no member has that value.
            return (T)Enum.ToObject(typeof(T), -1);
        }

        /// <summary>
        /// 是否为定义过的有效枚举值（Invalid 成员不算）
        /// </summary>
        public static bool IsEnumDefined<T>(T value) where T : struct, Enum
        {
            // Example: with Invalid = 0 and A = 1, 0 gives false and 1 gives true, and an
            // undefined value such as 5 gives false.
            return Enum.IsDefined(typeof(T), value) && Enum.GetName(typeof(T), value) != InvalidName;
        }
    }
}
