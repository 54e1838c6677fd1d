/*
 * CheckIndex accepts 0 through Length−1, so an empty array rejects every index. CheckIterator
 * checks only whether the iterator's current element is equal to some element of the collection,
 * not where it sits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCX5720.ServiceUtils
{
    /// <summary>
    /// 边界检查工具类
    /// </summary>
    internal static class BoundaryCheck
    {
        /// <summary>
        /// 检查索引是否在受支持的数组元素的索引范围内
        /// </summary>
        public static bool CheckIndex<T>(T[] array, int index)
        {
            return index >= 0 && index < array.Length;
        }

        /// <summary>
        /// 检查迭代器是否在受支持的数组元素的范围内
        /// </summary>
        public static bool CheckIterator<T>(IEnumerable<T> collection, IEnumerator<T> iterator)
        {
            return collection.Contains(iterator.Current);
        }
    }
}
