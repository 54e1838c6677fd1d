/*
 * Adds all given elements to the end of an existing list, in argument order.
 */
using System.Collections.Generic;

namespace RalsaTia.Common
{
    public static class EnumerableExtensions
    {
        public static void InitItems<T>(this List<T> sourceList, params T[] elements)
        {
            sourceList.AddRange(elements);
        }
    }
}
