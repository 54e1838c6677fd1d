/*
 * Keeps one ScanBDMonitorInfo per registered address and files each incoming monitor item under
 * the entry whose source or redundant region matches the item's address. Init resets the list to
 * one NotRead entry per registration. AddScanBDMonitorItem keeps the latest item of each
 * MonitorType, remembers which region last answered OK, and rewrites the item's address to the
 * source region. The getters return a new list holding the same entries, or a single entry matched
 * by source region.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.Monitor
{
    class ScanBDMonitorDataContainer
    {
        /// <summary>
        /// The list is public, so code outside this class can change it directly.
        /// </summary>
        public List<ScanBDMonitorInfo> _scanBDLIst = new List<ScanBDMonitorInfo>();

        /// <summary>
        /// 初始化 扫描板监控管理
        /// </summary>
        /// <param name="regist"></param>
        public void Init(List<ScanBDReadAddressInfo> regist)
        {
            _scanBDLIst.Clear();
            foreach (var item in regist)
            {
                // Each entry starts pointing at its source region with result NotRead.
                _scanBDLIst.Add(new ScanBDMonitorInfo() { RegionInfo = item, ReadRegionInfo = item.SrcRegionInfo, ReadResult = MonitorReadResult.NotRead });
            }
        }

        public void AddScanBDMonitor(ScanBDMonitorInfo info)
        {
            // Any entry with an equal RegionInfo is removed before the new one is appended, so
            // there is at most one entry per RegionInfo.
            var serach = _scanBDLIst.Where(a => a.RegionInfo == info.RegionInfo);
            if (serach != null && serach.Count() > 0)
            {
                _scanBDLIst.RemoveAll(a => serach.Contains(a));
            }
            _scanBDLIst.Add(info);
        }

        /// <summary>
        /// 添加扫描板监控数据
        /// </summary>
        /// <param name="readitem"></param>
        public void AddScanBDMonitorItem(ScanBDMonitorItemBase readitem)
        {



            // An item matches an entry through either its source or its redundant region, and the
            // first match wins. An item that matches no entry is dropped without notice.
            var region = _scanBDLIst.Where(a => a.RegionInfo.SrcRegionInfo == readitem.Address || a.RegionInfo.ReduRegionInfo == readitem.Address).FirstOrDefault();
            if (region != null)
            {
                if (readitem.Result == MonitorReadResult.OK)
                {
                    // Only a successful read moves ReadRegionInfo, so it records which of the two
                    // regions last answered.
                    region.ReadRegionInfo = readitem.Address;
                }
                // The caller's item is changed in place, so its address becomes the entry's source
                // region whichever region it came from.
                readitem.Address = region.RegionInfo.SrcRegionInfo;
                // One item per MonitorType is kept, replacing the previous one. The entry's
                // ReadResult follows the most recent item of any type.
                if (region.Monitors.ContainsKey(readitem.MonitorType))
                {
                    region.Monitors[readitem.MonitorType] = readitem;
                    region.ReadResult = readitem.Result;
                }
                else
                {
                    region.Monitors.Add(readitem.MonitorType, readitem);
                    region.ReadResult = readitem.Result;
                }
            }
        }
        public List<ScanBDMonitorInfo> GetScanBDMonitorInfos()
        {
            // Returns a new list, but the entries in it are the same objects the container holds.
            return _scanBDLIst.ToList();
        }

        /// <summary>
        /// 获取单个扫描板监控状态信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public ScanBDMonitorInfo GetScanBDMonitorInfo(ScanBDReadAddressInfo address)
        {

            // Matches only on SrcRegionInfo and returns null when nothing matches.
            var region = _scanBDLIst.Where(a => a.RegionInfo.SrcRegionInfo == address.SrcRegionInfo).FirstOrDefault();
            return region;
        }
    }
}
