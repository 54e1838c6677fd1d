/*
 * Stores CacheItem-derived objects in the process-wide ASP.NET runtime cache, giving each instance
 * its own key prefix so several caches can share one store. Every method maps an item's Key
 * through that prefix before reading, writing or removing. GetItems and Clear scan the whole
 * runtime cache and act only on keys that carry this instance's prefix. Because the prefix
 * includes the creation time, one instance cannot find entries written by another, even one with
 * the same T.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace Monitor.Common
{
    /// <summary>
    /// 基于http runtime的缓存服务(内存)
    /// 注:线程安全
    /// </summary>
    /// <typeparam name="T">缓存对象的泛型</typeparam>
    public class HttpRuntimeCache<T> where T : CacheItem
    {
        private readonly string KeyAddTonke; //缓存存放key的前面拼接
        private readonly string SpTonke = "#"; //拼接的连接符

        public HttpRuntimeCache()
        {
            // The prefix is T's type name, the current tick count and "#", so key "abc" is stored
            // as the type name, then the ticks, then "#abc".
            KeyAddTonke = typeof(T).Name + DateTime.Now.Ticks + SpTonke;
        }

        /// <summary>
        /// 获取Httpruntime缓存的唯一key
        /// </summary>
        /// <param name="key">缓存的唯一key</param>
        private string GetCacheKey(string key)
        {
            return KeyAddTonke + key;
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key">缓存的id</param>
        /// <returns>缓存对象</returns>
        public T GetItem(string key)
        {
            object value = HttpRuntime.Cache.Get(GetCacheKey(key));
            // A missing or expired entry, or one of another type, yields null.
            return value as T;
        }

        /// <summary>
        /// 获取所有缓存
        /// </summary>
        /// <returns>缓存对象列表</returns>
        public List<T> GetItems()
        {
            List<T> cacheItems = new List<T>();
            // Filters by this instance's key prefix, so it matches only entries of this instance.
            string KeyFilter = KeyAddTonke;
            System.Collections.IDictionaryEnumerator CacheEnum = HttpRuntime.Cache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                if (CacheEnum.Key.ToString().StartsWith(KeyFilter))
                {
                    cacheItems.Add(CacheEnum.Value as T);
                }
            }

            return cacheItems;
        }

        public void PutItem(T item)
        {
            string key = GetCacheKey(item.Key);
            object o = HttpRuntime.Cache.Get(key);
            if (o != null)
            {
                HttpRuntime.Cache[key] = item;
            }
            else
            {
                HttpRuntime.Cache.Insert(key, item);
            }
        }
       
        /// <summary>
        /// Entries written here expire an absolute timeout seconds after insertion (150 by
        /// default), and reads do not renew them. A call with only an item binds to the other
        /// overload, which sets no expiry.
        /// </summary>
        public void PutItem(T item, int timeout = 150)
        {
            string key = GetCacheKey(item.Key);
            HttpRuntime.Cache.Insert(key, item, null, DateTime.UtcNow.AddSeconds(timeout), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.High, null);
        }

        public void DeleteItem(T item)
        {
            HttpRuntime.Cache.Remove(GetCacheKey(item.Key));
        }

        public void Clear()
        {
            // Same instance key prefix match as GetItems, so only this instance's entries are
            // removed.
            string KeyFilter = KeyAddTonke;
            Cache _cache = HttpRuntime.Cache;
            System.Collections.IDictionaryEnumerator CacheEnum = _cache.GetEnumerator();
            while (CacheEnum.MoveNext())
            {
                if (CacheEnum.Key.ToString().StartsWith(KeyFilter))
                {
                    _cache.Remove(CacheEnum.Key.ToString());
                }
            }
        }
    }
}
