/*
 * String helpers: joining values, invariant-culture number parsing that yields 0 on failure, loose
 * bool and enum parsing, splitting a separated list into ints, and a rough text-width estimate.
 * Two shared colors are kept here as well.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace com.bribevex.Common
{
    /// <summary>
    /// 字符串工具：拼接、解析（解析失败返回 0 / false / 默认值）
    /// </summary>
    public static class StringUtils
    {
        public static readonly Color ColorWhite = Color.white;
        public static readonly Color ColorOrange = new Color(1f, 0.5f, 0f, 1f);

        public static string LinkText(params object[] args)
        {
            // string.Concat treats null items as empty.
            return string.Concat(args);
        }

        public static int ToInt(this string text)
        {
            int value;
            // Integer style allows surrounding spaces and a sign, so " -7 " gives -7, while "12a",
            // an empty string or null leave value at 0.
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static uint ToUInt(string text)
        {
            uint value;
            // Negative text fails for uint, so "-1" gives 0.
            uint.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static long ToLong(string text)
        {
            long value;
            long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static ulong ToULong(string text)
        {
            ulong value;
            ulong.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static float ToFloat(string text)
        {
            float value;
            // Float style with the invariant culture takes a dot decimal point and an exponent, so
            // "1.5e2" gives 150; "1,5" fails and gives 0.
            float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        /// <summary>
        /// "1" 或 "true"（不分大小写）为 true
        /// </summary>
        public static bool ToBool(string text)
        {
            bool value;
            // bool.TryParse takes "true" and "false" in any case; anything else, including "0" and
            // null, gives false.
            return "1" == text || bool.TryParse(text, out value) && value;
        }

        public static int[] ToIntArray(string text, string separator)
        {
            // Empty pieces are dropped, so "1,,2," gives {1, 2}. A piece that is not a number
            // still takes a slot as 0, so "1,x" gives {1, 0}. Null text throws.
            string[] parts = text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
            var values = new int[parts.Length];
            for (int i = 0; i < parts.Length; ++i)
            {
                values[i] = ToInt(parts[i]);
            }
            return values;
        }

        /// <summary>
        /// 按枚举名或数值解析，失败返回 defaultValue
        /// </summary>
        public static T ToEnum<T>(this string text, T defaultValue)
        {
            object value;
            // Enum.TryParse also accepts a number that no member defines and returns it cast to T.
            if (string.IsNullOrEmpty(text) || !typeof(T).IsEnum || !Enum.TryParse(typeof(T), text.Trim(), out value))
            {
                return defaultValue;
            }
            return (T)value;
        }

        /// <summary>
        /// 文本显示宽度（像素）。没有字体度量时按每个字符 fontSize 估算，结果同步回调
        /// </summary>
        public static void GetStrWight(string text, string fontPath, int fontSize, Action<int> callback)
        {
            // Example: "abc" at fontSize 20 gives 60, and the callback runs before the method
            // returns.
            callback(null == text ? 0 : text.Length * fontSize);
        }
    }
}
