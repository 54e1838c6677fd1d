using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.Utilities.CRC
{
    /// <summary>
    /// A set that several threads may change at once: an item is held at most once, and Values
    /// gives a copy, so the caller can enumerate while others add or remove.
    /// </summary>
    public class ConcurrentHashSet<T>
    {
        private readonly ConcurrentDictionary<T, byte> _items = new ConcurrentDictionary<T, byte>();

        /// <summary>
        /// False when the item was already in the set.
        /// </summary>
        public bool Add(T item)
        {
            return _items.TryAdd(item, 0);
        }

        /// <summary>
        /// False when the item was not in the set.
        /// </summary>
        public bool Remove(T item)
        {
            byte ignored;
            return _items.TryRemove(item, out ignored);
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// The items at the time of the call.
        /// </summary>
        public List<T> Values()
        {
            return new List<T>(_items.Keys);
        }
    }
}
