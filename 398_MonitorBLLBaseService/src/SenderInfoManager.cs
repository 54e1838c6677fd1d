/*
 * Keeps sender-card monitor results in a cache keyed by the sender address's string form, so a new
 * result for the same address replaces the old one. Callers can fetch one sender, all senders, or
 * the senders on one com; both list queries return null rather than an empty list when the cache
 * is empty. The two error-marking methods change the stored monitor objects in place, setting them
 * offline with a communication error state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using Monitor.BLL.Common;
using Monitor.Common;
using System.Threading;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    ///  发送卡信息记录
    /// </summary>
    class SenderInfoManager
    {
        /// <summary>
        /// Single store for all sender entries; every lookup and update goes through keys from
        /// SenderMonitorCacheItem.GetCacheKey.
        /// </summary>
        private CacheManager<SenderMonitorCacheItem> _cache = new CacheManager<SenderMonitorCacheItem>();

        public SenderInfoManager()
        { }

        /// <summary>
        /// 获取指定端口的发送卡数据
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public List<SenderMonitor> GetSenderInfo(string com)
        {
            // Returns null when the cache is empty, but an empty list when there are entries and
            // none is on the given com.
            List<SenderMonitorCacheItem> ritems = this._cache.GetItems();
            if (ritems != null && ritems.Count > 0)
            {
                return ritems.Where(a => a.Monitor.Address.Com == com).Select(a => a.Monitor).ToList();
            }
            return null;
        }

        /// <summary>
        /// 根据地址获取信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public SenderMonitor GetSenderInfo(SenderAddress address)
        {
            // Uses the same key derivation as the cache item constructor, so lookups match stored
            // entries.
            string key = SenderMonitorCacheItem.GetCacheKey(address);
            SenderMonitorCacheItem item = this._cache.GetItem(key);
            if (item != null)
            {
                return item.Monitor;
            }
            return null;
        }

        /// <summary>
        /// 获取所有发送卡信息
        /// </summary>
        /// <returns></returns>
        public List<SenderMonitor> GetALLSenderInfo()
        {
            List<SenderMonitorCacheItem> ritems = this._cache.GetItems();
            if (ritems != null && ritems.Count > 0)
            {
                return ritems.Select(a => a.Monitor).ToList();
            }
            return null;
        }

        /// <summary>
        /// 更新指定信息
        /// </summary>
        /// <param name="sinfo"></param>
        public void UpDataSenderInfo(SenderMonitor sinfo)
        {
            // An existing entry gets its monitor swapped while keeping its original Time; a new
            // address creates an item stamped with the current time.
            string key = SenderMonitorCacheItem.GetCacheKey(sinfo.Address);
            SenderMonitorCacheItem item = this._cache.GetItem(key);
            if (item != null)
            {
                item.Monitor = sinfo;
            }
            else
            {
                this._cache.PutItem(new SenderMonitorCacheItem(sinfo));
            }
        }
        /// <summary>
        /// 清空发送信息
        /// </summary>
        public void ClearSenderInfo()
        {
            this._cache.Clear();
        }
        /// <summary>
        /// 将所有发送卡状态置为连接不上状态
        /// </summary>
        public void SetALLSenderWorkStateError()
        {
            // Changes every cached monitor object directly, so callers holding these objects see
            // the new state too.
            List<SenderMonitorCacheItem> ritems = this._cache.GetItems();
            foreach (SenderMonitorCacheItem item in ritems)
            {
                item.Monitor.WorkState = SyveTra.GigabitSystem.Common.WorkStatusType.commErr;
                item.Monitor.OnLineState = OnLineState.Offline;
            }
        }
        /// <summary>
        /// 将发送卡状态置为错误
        /// </summary>
        /// <param name="address"></param>
        public void SetSenderWorkStateError(SenderAddress address)
        {
            // Does nothing when the address is not in the cache.
            SenderMonitor monitor = this.GetSenderInfo(address);
            if (monitor != null)
            {
                monitor.WorkState = SyveTra.GigabitSystem.Common.WorkStatusType.commErr;
                monitor.OnLineState = OnLineState.Offline;
            }
        }
    }
    /// <summary>
    /// 发送卡监控数据
    /// </summary>
    class SenderMonitorCacheItem : CacheItem
    {
        public SenderMonitorCacheItem(SenderMonitor monitor)
        {
            // The key is derived from the monitor's own address, so later lookups by address find
            // this item.
            this.Key = SenderMonitorCacheItem.GetCacheKey(monitor.Address);
            this.Time = DateTime.Now;
            this.Monitor = monitor;
        }

        /// <summary>
        /// 监控数据
        /// </summary>
        public SenderMonitor Monitor { get; set; }

        /// <summary>
        /// Two addresses share an entry exactly when their ToString results are equal.
        /// </summary>
        public static string GetCacheKey(SenderAddress address)
        {
            return address.ToString();
        }
    }
}
