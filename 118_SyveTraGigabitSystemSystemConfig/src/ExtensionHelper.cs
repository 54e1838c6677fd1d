/*
 * Supplies an extension method that swaps a null sequence for an empty one, so callers can
 * enumerate the result without checking for null.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.SystemConfig
{
    public static class ExtensionHelper
    {
        public static IEnumerable<T> CheckNull<T>(this IEnumerable<T> list)
        {
            if (list != null)
            {
                return list;
            }
            else
            {
                // Each null input gets a new empty list, while non-null input comes back as the
                // same instance.
                IEnumerable<T> newList = new List<T>(0);
                return newList;
            }
        }
    }
}
