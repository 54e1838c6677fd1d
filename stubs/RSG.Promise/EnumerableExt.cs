using System.Collections.Generic;

namespace RSG
{
    /// <summary>
    /// Part of the replacement for the RSG promise library: the enumerable helper that turns an
    /// array of promises into the sequence Promise.All takes (the program calls it on the array).
    /// </summary>
    public static class EnumerableExt
    {
        public static IEnumerable<T> FromItems<T>(this T[] items)
        {
            return items ?? new T[0];
        }
    }
}
