/*
 * Extension helpers for lists: an order-independent equality check and a non-null, non-empty test.
 */
using System.Collections.Generic;
using System.Linq;

namespace MonitorCommon
{
    public static class ListExpansion
    {
        /// <summary>
        /// 比较两个list的item是否相等(不要求顺序一致)
        /// </summary>
        public static bool EqualItem<T>(this List<T> a, List<T> b)
        {
            // Null, empty or different-length lists are never equal, so two empty lists give
            // false.
            if (a != null && b != null && a.Count > 0 && b.Count > 0 && a.Count == b.Count)
            {
                bool flag = true;
                List<T> rest = new List<T>(b);
                foreach (var a_item in a)
                {
                    bool exit = rest.Exists(b_item => b_item.Equals(a_item));
                    if (exit)
                    {
                        // Removing the matched element lets duplicates count: for a=[1,1,2] and
                        // b=[1,2,2], the second 1 is checked against rest [2,2], so the result is
                        // false.
                        rest.Remove(a_item);
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
                return flag;
            }
            return false;
        }

        /// <summary>
        /// 判断list item 是否有效
        /// </summary>
        public static bool IsListValid<T>(this List<T> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
