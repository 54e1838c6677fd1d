/*
 * Pools UC_Rectangle controls so they are reused rather than created on each request.
 * GetUC_RectangleAndSetUsed hands out the first cached control not marked used, or creates and
 * caches a new one, and marks it used in both cases. SetUC_RectangleUnUsed clears that mark for
 * the controls passed back, finding each by the key built from its hash code. A control never
 * passed back stays marked used and is not handed out again, so each later request adds a new
 * control.
 */
using Monitor.Common;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// 矩形的缓存
    /// </summary>
    class UC_RectangleCache
    {
        private CacheManager<UC_RectangleCacheItem> _cache = new CacheManager<UC_RectangleCacheItem>();

        /// <summary>
        /// 获取UC_Rectangle对象
        /// </summary>
        /// <returns></returns>
        public UC_Rectangle GetUC_RectangleAndSetUsed()
        {
            List<UC_RectangleCacheItem> items = _cache.GetItems();
            if (items != null && items.Count > 0)
            {
                // Takes the first free item in the order GetItems lists them; no other rule picks
                // which free control is reused.
                UC_RectangleCacheItem item = items.Where(a => !a.IsUsed).FirstOrDefault();
                if (item != null)
                {
                    item.IsUsed = true;
                    // The item is stored again under its key after IsUsed changes.
                    _cache.PutItem(item);
                    return item.UC_RectangleControl;
                }
            }

            UC_Rectangle newUc = CreateUC_Rectangle();
            UC_RectangleCacheItem newItem = new UC_RectangleCacheItem(newUc)
            {
                IsUsed = true
            };
            _cache.PutItem(newItem);
            return newUc;
        }


        /// <summary>
        /// 将使用过的UC_Rectangle对象释放掉
        /// </summary>
        /// <param name="used"></param>
        public void SetUC_RectangleUnUsed(List<UC_Rectangle> used)
        {
            if (used != null && used.Count > 0)
            {
                foreach (UC_Rectangle rect in used)
                {
                    // Rebuilds the same key the cache item got when it was created. A control the
                    // cache never produced yields null and is skipped, and a control listed twice
                    // is simply marked unused twice.
                    string cacheKey = UC_RectangleCacheItem.CreateCacheKey(rect);
                    UC_RectangleCacheItem item = _cache.GetItem(cacheKey);
                    if (item != null)
                    {
                        item.IsUsed = false;
                        _cache.PutItem(item);
                    }
                }
            }
        }

        private UC_Rectangle CreateUC_Rectangle()
        {
            UC_Rectangle res = new UC_Rectangle();
            return res;
        }

    }
}
