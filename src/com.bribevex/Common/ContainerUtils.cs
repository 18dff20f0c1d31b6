/*
 * Small collection helpers: copying an array into a list with an optional predicate, cloning an
 * array, reading a list's final element, and growing or shrinking a list in place.
 */
using System;
using System.Collections.Generic;

namespace com.bribevex.Common
{
    /// <summary>
    /// 容器工具
    /// </summary>
    public static class ContainerUtils
    {
        /// <summary>
        /// 数组转成列表，filter 不为 null 时只保留满足条件的元素
        /// </summary>
        public static List<T> ToList<T>(T[] array, Func<T, bool> filter = null)
        {
            // Capacity is preset to the array length, which is the most the filter can keep; a
            // null array throws here before any filtering.
            var list = new List<T>(array.Length);
            foreach (T item in array)
            {
                if (null == filter || filter(item))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        public static T[] ToArray<T>(this T[] array)
        {
            // Clone gives a new array of the same length, but the copy is shallow, so
            // reference-type items are shared with the source.
            return (T[])array.Clone();
        }

        public static T Last<T>(this IList<T> list)
        {
            // An empty list gives index -1, which the indexer rejects with an exception.
            return list[list.Count - 1];
        }

        /// <summary>
        /// 调整列表长度，新增的元素由 creator 生成
        /// </summary>
        public static void Resize<T>(List<T> list, int size, Func<T> creator)
        {
            // Example: Count 5 and size 3 removes items 3 and 4; Count 1 and size 3 calls creator
            // twice. A negative size makes RemoveRange throw.
            if (list.Count > size)
            {
                list.RemoveRange(size, list.Count - size);
            }
            while (list.Count < size)
            {
                list.Add(creator());
            }
        }
    }
}
