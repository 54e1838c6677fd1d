using System.Collections.Concurrent;

namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// Shorthands for the concurrent collections.
    /// </summary>
    public static class ConcurrentDictionaryExtension
    {
        /// <summary>
        /// Stores value under key: adds it, or replaces the value the key already has.
        /// </summary>
        public static TValue AddOrUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            return dictionary.AddOrUpdate(key, value, (k, oldValue) => value);
        }
    }
}
