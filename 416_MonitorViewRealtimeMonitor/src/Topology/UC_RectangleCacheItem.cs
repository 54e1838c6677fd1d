/*
 * Cache entry wrapping one UC_Rectangle with a used flag, keyed by "UC_RectangleCacheItem:" plus
 * the control's hash code, the same key rebuilt on release.
 */
using Monitor.Common;

namespace Monitor.View.RealtimeMonitor.Topology
{
    class UC_RectangleCacheItem : CacheItem
    {
        public UC_Rectangle UC_RectangleControl { get; set; }
        public bool IsUsed { get; set; }

        public UC_RectangleCacheItem(UC_Rectangle uc)
        {
            UC_RectangleControl = uc;
            this.Key = CreateCacheKey(uc);
        }

        public static string CreateCacheKey(UC_Rectangle uc)
        {
            return "UC_RectangleCacheItem:" + uc.GetHashCode();
        }
    }
}
