/*
 * Reads scan-board properties of screens from hardware and keeps them in a timed cache, so later
 * queries for a screen's define-time info or driver chip type need no new read. Screen scan-board
 * addresses come from the IScreenInfoGet resolved in the constructor, reads go through a
 * ScreenFixInfoAccesser, and results are stored as ScreenScanBDInfoCacheItem entries keyed by
 * screen plus board position. The Get methods look in the cache first and, on a miss, run the
 * matching Read method once and look again, returning null if that read stored nothing. Clearing
 * one screen removes only entries whose screen key matches exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.Common;
using Monitor.BLL.Common;
using SyveTra.GigabitSystem.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 屏体固定信息服务
    /// </summary>
    public class ScreenFixInfoService : ServiceBase, IScreenFixInfoGet, IScreenFixInfoRead
    {
        /// <summary>
        /// Resolved from the IoC container in the constructor; while it is null,
        /// GetScreenScanBDAddress returns null and define-time reads do nothing.
        /// </summary>
        Monitor.BLL.BaseService.IScreenInfoGet _screenGet;
        Monitor.HWAccesser.ScreenFixInfoAccesser _accesser;

        /// <summary>
        /// Filled only by the Read methods of this class, one entry per successfully read board, so
        /// a single screen can own several entries.
        /// </summary>
        HttpRuntimeCache<ScreenScanBDInfoCacheItem> _chipCache = new HttpRuntimeCache<ScreenScanBDInfoCacheItem>();

        #region const

        //设置默认超时为3分钟
        private int _timeoutSec = 180;
        #endregion

        #region Constructed

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenFixInfoService()
            : base()
        {
            _screenGet = Monitor.Ioc.Ioc.Get<IScreenInfoGet>();
            _accesser = new HWAccesser.ScreenFixInfoAccesser();
        }
        #endregion

        /// <summary>
        /// 设置超时秒数
        /// </summary>
        public void SetTimeOutSec(int timeout)
        {
            // Read at each later PutItem call, so it affects only reads made after this call.
            _timeoutSec = timeout;
        }

        #region IScreenFixInfoRead

        /// <summary>
        /// 重新读取屏体定义时固定信息
        /// </summary>
        public void ReadScreenDefineFixInfo(ScreenAddress address)
        {
            // A null or empty list leaves the cache unchanged.
            var scanbdaddress = GetScreenScanBDAddress(address);
            if (scanbdaddress != null && scanbdaddress.Count > 0)
            {
                List<Monitor.HWAccesser.Common.ScanBDReadAddressInfo> exeaddresses = new List<HWAccesser.Common.ScanBDReadAddressInfo>();
                //每个发送卡网口只有一个最大索引和最小索引
                var groupdata = scanbdaddress.GroupBy(a => new { COM = a.SrcRegionInfo.COM, SenderIndex = a.SrcRegionInfo.SenderIndex, PortIndex = a.SrcRegionInfo.PortIndex });
                foreach (var g in groupdata)
                {
                    var maxaddress = g.Max(a => a.SrcRegionInfo.ConnectIndex);
                    var minaddress = g.Min(a => a.SrcRegionInfo.ConnectIndex);

                    if (maxaddress != minaddress)
                    {

                        var smaxaddress = g.Where(a => a.SrcRegionInfo.ConnectIndex == maxaddress).FirstOrDefault();
                        var sminaddress = g.Where(a => a.SrcRegionInfo.ConnectIndex == minaddress).FirstOrDefault();
                        // Duplicates are decided by Equals on the address type, so no board is
                        // queued twice.
                        if (!exeaddresses.Exists(a => a.Equals(smaxaddress)))
                        {
                            exeaddresses.Add(smaxaddress);
                        }
                        if (!exeaddresses.Exists(a => a.Equals(sminaddress)))
                        {
                            exeaddresses.Add(sminaddress);
                        }
                    }
                    else
                    {
                        var smaxaddress = g.Where(a => a.SrcRegionInfo.ConnectIndex == maxaddress).FirstOrDefault();
                        if (!exeaddresses.Exists(a => a.Equals(smaxaddress)))
                        {
                            exeaddresses.Add(smaxaddress);
                        }
                    }
                }
                // Candidates are tried in list order, with the max board before the min board of
                // each port group. The first board that reads successfully is cached and the loop
                // stops, so one call stores at most one entry, and nothing if every read fails.
                for (int i = 0; i < exeaddresses.Count; i++)
                {
                    bool isread = false;
                    var property = _accesser.ReadScreenScanBDProperty(exeaddresses[i], out isread);
                    if (isread && property != null)
                    {
                        _chipCache.PutItem(new ScreenScanBDInfoCacheItem(new ScreenFixInfo()
                        {
                            Address = address,
                            Property = property,
                            ScanBDAddress = exeaddresses[i]
                        }), _timeoutSec);
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// 读取所有屏的固定信息
        /// </summary>
        public void ReadALLScreenDefineFixInfos()
        {
            var screens = _screenGet.GetSystemScreens();
            if (screens != null && screens.Count() > 0)
            {
                foreach (var s in screens)
                {
                    // Each screen is read from hardware again, whatever is already cached for it.
                    ReadScreenDefineFixInfo(s.Address);
                }
            }
        }

        /// <summary>
        /// 读取扫描板的固定信息
        /// </summary>
        public void ReadScreenScanBDFixInfo(ScreenAddress address, Monitor.HWAccesser.Common.ScanBDReadAddressInfo scanbdAddress)
        {
            bool isread = false;
            // This reads exactly the given board and caches it under that board's own key, with no
            // candidate selection.
            var property = _accesser.ReadScreenScanBDProperty(scanbdAddress, out isread);
            if (isread && property != null)
            {
                _chipCache.PutItem(new ScreenScanBDInfoCacheItem(new ScreenFixInfo()
                {
                    Address = address,
                    Property = property,
                    ScanBDAddress = scanbdAddress
                }), _timeoutSec);
            }
        }



        #endregion

        #region IScreenFixInfoGet

        /// <summary>
        /// 获取屏体定义时固定信息
        /// </summary>
        public ScreenFixInfo GetScreenDefineFixInfo(ScreenAddress address)
        {
            string key = ScreenScanBDInfoCacheItem.GetStartWithKey(address);
            // Any cached board of the screen counts as a hit, whether it was stored by the
            // define-time read or by ReadScreenScanBDFixInfo.
            var find = GetDefineFixInfoFromCache(address);
            if (find != null)
            {
                return find;
            }
            //重新读取扫描板
            ReadScreenDefineFixInfo(address);
            // This second lookup follows one hardware pass; null here means no candidate board
            // could be read.
            return GetDefineFixInfoFromCache(address);
        }
        /// <summary>
        /// 获取当前屏体驱动IC
        /// </summary>
        public bool GetScreenChipType(ScreenAddress address,out ChipType chiptype)
        {
            var find = GetScreenDefineFixInfo(address);
            if (find != null)
            {
                // Comes from whichever cached board GetScreenDefineFixInfo returned.
                chiptype = find.Property.StandardLedModuleProp.DriverChipType;
                return true;
            }
            // When no info can be found or read, chiptype gets the enum's default, so callers must
            // check the return value.
            chiptype = default(ChipType);
            return false;
        }
        /// <summary>
        /// 获取屏体扫描板属性
        /// </summary>
        public ScreenFixInfo GetScreenScanBDFixInfo(ScreenAddress address, HWAccesser.Common.ScanBDReadAddressInfo scanAddress)
        {
            // An exact per-board key, so only this board's entry is a hit, unlike the prefix
            // search used for whole screens.
            string key = ScreenScanBDInfoCacheItem.GetKey(address, scanAddress);
            var find = _chipCache.GetItem(key);
            if (find != null)
            {
                return find.FixInfo;
            }

            //重新读取扫描板
            ReadScreenScanBDFixInfo(address, scanAddress);
            find = _chipCache.GetItem(key);
            if (find != null)
            {
                return find.FixInfo;
            }
            return null;
        }
        #endregion

        #region Private 

        /// <summary>
        /// 从缓存中获取屏体固定信息
        /// </summary>
        private ScreenFixInfo GetDefineFixInfoFromCache(ScreenAddress addree)
        {
            // Matching scans every cached item, so lookup cost grows with the total number of
            // cached boards.
            var items = _chipCache.GetItems();
            if (items != null && items.Count > 0)
            {
                string findkey = ScreenScanBDInfoCacheItem.GetStartWithKey(addree);
                // Whichever entry of this screen the cache enumerates first is returned.
                var find = items.Where(a => IsScreenEntry(a, findkey)).FirstOrDefault();
                if (find != null)
                {
                    return find.FixInfo;
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// True when the entry's own screen key equals findkey. The key prefix alone is not
        /// enough, because "5-1" also starts the keys of screen "5-10".
        /// </summary>
        private static bool IsScreenEntry(ScreenScanBDInfoCacheItem item, string findkey)
        {
            return item.Key.StartsWith(findkey) && item.FixInfo != null && ScreenScanBDInfoCacheItem.GetStartWithKey(item.FixInfo.Address) == findkey;
        }

        /// <summary>
        /// 获取屏体扫描板信息
        /// </summary>
        private List<Monitor.HWAccesser.Common.ScanBDReadAddressInfo> GetScreenScanBDAddress(ScreenAddress address)
        {
            if (_screenGet != null)
            {
                return _screenGet.GetSystemScanBDInfo(address).ScanBDReadAddress;
            }
            return null;
        }

        #endregion

        #region other

        /// <summary>
        /// 清除所有的缓存
        /// </summary>
        public void ClearALLScreenFixInfoCache()
        {
            // Drops the entries of every screen, so the next Get for any screen reads the hardware
            // again.
            _chipCache.Clear();
        }

        /// <summary>
        /// 清除屏体固定信息缓存
        /// </summary>
        public void ClearScreenFixInfoCache(ScreenAddress address)
        {
            string findkey = ScreenScanBDInfoCacheItem.GetStartWithKey(address);
            var items = _chipCache.GetItems();
            if (items != null)
            {
                // Matches are copied into a list before any DeleteItem call, so deleting does not
                // happen during the filter's enumeration. Clearing screen 5-1 leaves the entries
                // of screen 5-10 in place.
                var needdels = items.Where(a => IsScreenEntry(a, findkey)).ToList();
                if (needdels != null)
                {
                    foreach (var n in needdels)
                    {
                        _chipCache.DeleteItem(n);
                    }
                }
            }
        }

        #endregion
    }
}
