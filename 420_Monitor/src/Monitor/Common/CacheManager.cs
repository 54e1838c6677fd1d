/*
 * Keeps CacheItem-derived objects in a thread-safe in-memory map keyed by each item's Key. Putting
 * an item whose Key already exists replaces the old entry, and looking up an absent key returns
 * null.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.Common
{
    public class CacheManager<T> where T : CacheItem
    {
        private ConcurrentDictionary<string, T> _cacheMap = new ConcurrentDictionary<string, T>();

        public T GetItem(string key)
        {
            T cacheItem = default;
            if (_cacheMap.ContainsKey(key))
            {
                _cacheMap.TryGetValue(key, out cacheItem);
            }
            return cacheItem;
        }

        public List<T> GetItems()
        {
            return _cacheMap.Values.ToList();
        }

        public void PutItem(T item)
        {
            // The update callback ignores the stored value, so the newest item always wins.
            _cacheMap.AddOrUpdate(item.Key, item, (key, value) =>
            {
                return item;
            });
        }

        public void DeleteItem(T item)
        {
            T temp = default;
            _cacheMap.TryRemove(item.Key, out temp);
        }

        public void Clear()
        {
            _cacheMap.Clear();
        }
    }
}
