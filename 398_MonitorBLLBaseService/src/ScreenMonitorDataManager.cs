/*
 * Keeps the latest processed monitoring state in memory: one cache of sender-card states and one
 * of scan-board states, each keyed by the address's ToString. The UpDate methods run raw readings
 * through a SenderMonitorProcess or ScanBDMonitorProcess built from the given
 * MonitorReadTypeConfig. They then either replace the data of the existing entry or add a new
 * entry. The Get methods read those caches back and return null when nothing matches, and
 * ClearALLData empties both caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.Common;
using Monitor.BLL.Common;
namespace Monitor.BLL.BaseService
{
    internal class ScreenMonitorDataManager
    {
        /// <summary>
        /// Sender states, one entry per distinct SenderAddress.ToString() value.
        /// </summary>
        CacheManager<ScreenMonitorSenderCacheItem> _cache = new CacheManager<ScreenMonitorSenderCacheItem>();
        CacheManager<ScreenMonitorScaBDCacheItem> _scanBDCache = new CacheManager<ScreenMonitorScaBDCacheItem>();
        /// <summary>
        /// 清楚缓存数据
        /// </summary>
        public bool ClearALLData()
        {
            // Both caches are emptied for all screens at once, and the method returns true in
            // every case.
            _cache.Clear();
            _scanBDCache.Clear();

            return true;
        }

        /// <summary>
        /// 获取屏的状态
        /// </summary>
        public ScreenMonitorData GetScreenMonitor(ScreenAddress address)
        {
            // Screen is taken from address, and the lists below take every entry of both caches
            // with no filtering by address.
            ScreenMonitorData data = new ScreenMonitorData() { Screen = address };
            var sendermonitor = _cache.GetItems();
            // When a cache is empty, the matching list property is left as ScreenMonitorData
            // initializes it.
            if (sendermonitor != null && sendermonitor.Count > 0)
            {
                data.SenderMointors = sendermonitor.Select(a => a.SenderMonitor).ToList();
            }
            var scanBDMonitors = _scanBDCache.GetItems();
            if (scanBDMonitors != null && scanBDMonitors.Count > 0)
            {
                data.ScanBDMonitors = scanBDMonitors.Select(a => a.ScanBDMonitor).ToList();
            }
            return data;
        }

        /// <summary>
        /// 获取发送卡状态 如果没有找到 返回null
        /// </summary>
        public ScreenSenderMonitor GetScreenSenderMonitor(HWAccesser.Common.SenderAddress address)
        {
            var key = ScreenMonitorSenderCacheItem.GetSenderCacheKey(address);
            var item = _cache.GetItem(key);
            if (item != null)
            {
                return item.SenderMonitor;
            }
            return null;
        }
        /// <summary>
        /// 获取发送卡状态 如果没有找到 返回null
        /// </summary>
        public List<ScreenSenderMonitor> GetScreenSenderMonitors()
        {
            // Returns null rather than an empty list when nothing is cached;
            // GetScreenScanBDMonitors below does the same.
            var items = _cache.GetItems();
            if (items != null && items.Count > 0)
            {
                return items.Select(a => a.SenderMonitor).ToList();
            }
            return null;
        }


        /// <summary>
        /// 获取扫描板信息  如果没有找到 返回null
        /// </summary>
        public ScreenScanBDMonitor GetScreenScanBDMonitor(HWAccesser.Common.ScanBDReadAddressInfo address)
        {
            var key = ScreenMonitorScaBDCacheItem.GetScanBDCacheKey(address);
            var item = _scanBDCache.GetItem(key);
            if (item != null)
            {
                return item.ScanBDMonitor;
            }
            return null;
        }


        /// <summary>
        /// 获取扫描板状态 如果没有找到 返回null
        /// </summary>
        public List<ScreenScanBDMonitor> GetScreenScanBDMonitors()
        {
            var items = _scanBDCache.GetItems();
            if (items != null && items.Count > 0)
            {
                return items.Select(a => a.ScanBDMonitor).ToList();
            }
            return null;
        }

        /// <summary>
        /// 保存到内存的发送卡监控数据
        /// </summary>
        public void UpDateSenderMonitor(SenderMonitor monitor, MonitorReadTypeConfig config)
        {
            // A null monitor is ignored.
            if (monitor != null)
            {
                var key = ScreenMonitorSenderCacheItem.GetSenderCacheKey(monitor.Address);
                var item = _cache.GetItem(key);
                // For an existing entry only its data is replaced, so its key and its Time from
                // creation stay as they were.
                if (item != null)
                {
                    //更新
                    SenderMonitorProcess process = new SenderMonitorProcess(config);
                    // A new processor instance is built from config on every call.
                    var procdata = process.Process(monitor);
                    item.SenderMonitor = procdata;
                }
                else
                {
                    //新添加
                    SenderMonitorProcess process = new SenderMonitorProcess(config);
                    var procdata = process.Process(monitor);
                    // The new entry is keyed from procdata.Address, the processed data's address,
                    // while the lookup above used monitor.Address.
                    _cache.PutItem(new ScreenMonitorSenderCacheItem(procdata.Address)
                    {
                        SenderMonitor = procdata
                    });
                }
            }
        }

        /// <summary>
        /// 保存到内存扫描板检测数据
        /// </summary>
        public void UpDateScanBDMonitor(SyveTra.GigabitSystem.Monitor.ScanBDMonitorInfo scanMonitorInfo, MonitorReadTypeConfig config)
        {
            if (scanMonitorInfo != null)
            {
                // Keyed by RegionInfo's ToString, the same way the cache item's constructor builds
                // its key.
                var key = ScreenMonitorScaBDCacheItem.GetScanBDCacheKey(scanMonitorInfo.RegionInfo);
                var item = _scanBDCache.GetItem(key);
                if (item != null)
                {
                    //更新
                    ScanBDMonitorProcess process = new ScanBDMonitorProcess(config);
                    // Process takes a list, so the single reading is wrapped and element 0 of the
                    // result is used, which requires one result for one input.
                    var procdata = process.Process(new List<SyveTra.GigabitSystem.Monitor.ScanBDMonitorInfo>() { scanMonitorInfo });
                    item.ScanBDMonitor = procdata[0];
                }
                else
                {
                    //新添加
                    ScanBDMonitorProcess process = new ScanBDMonitorProcess(config);
                    var procdata = process.Process(new List<SyveTra.GigabitSystem.Monitor.ScanBDMonitorInfo>() { scanMonitorInfo });
                    _scanBDCache.PutItem(new ScreenMonitorScaBDCacheItem(procdata[0].Address)
                    {
                        ScanBDMonitor = procdata[0]
                    });
                }
            }
        }
        /// <summary>
        /// 保存到内存扫描板检测数据
        /// </summary>
        public void UpDateScanBDMonitor(List<SyveTra.GigabitSystem.Monitor.ScanBDMonitorInfo> scanMonitorInfos, MonitorReadTypeConfig config)
        {
            // scanMonitorInfos must not be null. Each element goes through the single-item
            // overload, which ignores null elements and builds its own processor.
            foreach (var monitor in scanMonitorInfos)
            {
                UpDateScanBDMonitor(monitor, config);
            }
        }

    }

    /// <summary>
    /// 发数据Cache Item
    /// </summary>
    public class ScreenMonitorSenderCacheItem : CacheItem
    {
        public ScreenSenderMonitor SenderMonitor
        {
            get;
            set;
        }
        public ScreenMonitorSenderCacheItem(HWAccesser.Common.SenderAddress address)
        {
            Key = GetSenderCacheKey(address);
            // Time is set only here, when the entry is created.
            Time = DateTime.Now;
        }

        public static string GetSenderCacheKey(HWAccesser.Common.SenderAddress address)
        {
            // Two sender addresses with equal ToString output share one cache entry.
            return address.ToString();
        }
    }

    /// <summary>
    /// 扫描板CacheItem
    /// </summary>
    public class ScreenMonitorScaBDCacheItem : CacheItem
    {
        public ScreenScanBDMonitor ScanBDMonitor
        {
            get;
            set;
        }
        public ScreenMonitorScaBDCacheItem(HWAccesser.Common.ScanBDReadAddressInfo address)
        {
            Key = GetScanBDCacheKey(address);
            Time = DateTime.Now;
        }

        public static string GetScanBDCacheKey(HWAccesser.Common.ScanBDReadAddressInfo address)
        {
            // As with senders, scan-board addresses with equal ToString output map to the same
            // entry.
            return address.ToString();
        }
    }
}
