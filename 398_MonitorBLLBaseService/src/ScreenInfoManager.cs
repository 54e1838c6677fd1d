/*
 * Keeps three keyed caches built from raw screen data read over serial ports: the raw screens
 * themselves, the system screens derived from them, and the ReduInfoList of each port.
 * UpDataScreenInfos replaces everything, while UpDataScreenInfo merges one raw screen. Both turn
 * each raw LED display into a plain SystemScreenInfo with its scan-board topology, then fold in
 * the combined displays reported by the watcher. Folding in a combined display removes the
 * separate entries of its member screens and adds one combined entry whose topology is the
 * members' topology shifted by each member's position. The getters and the two UpData methods
 * serialize on one lock object.
 */
using Monitor.BLL.BaseService.Screen;
using Monitor.BLL.Common;
using Monitor.Common;
using Monitor.HWAccesser;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 屏幕信息缓存管理类
    /// </summary>
    public class ScreenInfoManager
    {
        /// <summary>
        /// Raw screens keyed by FirstSenderSN (see ScreenInfoCacheItem.GetCacheKey); GetScreenInfo
        /// still searches this cache by Com, not by key.
        /// </summary>
        private CacheManager<ScreenInfoCacheItem> _screenInfoCache = new CacheManager<ScreenInfoCacheItem>();
        /// <summary>
        /// Derived system screens keyed by Address.SN; holds both plain per-display entries
        /// (IsCombineDisplay false) and combined-display entries (true).
        /// </summary>
        private CacheManager<SystemScreenCacheItem> _systemScreenCache = new CacheManager<SystemScreenCacheItem>();
        /// <summary>
        /// SystemRudeInfo entries keyed by MasterCom, which is set to the raw screen's Com, so
        /// GetSystemRude finds them by port name.
        /// </summary>
        private CacheManager<SystemReduCacheItem> _systemReduCache = new CacheManager<SystemReduCacheItem>();

        /// <summary>
        /// Source of the combined-display list read after every raw-screen update; UpDataScreenInfo
        /// and UpDataScreenInfos read its SuperInfoList, so it must be non-null.
        /// </summary>
        private CombineDisplayWatcher _combineDisplayWatcher;

        private Object _locker = new Object();

        /// <summary>
        /// ctor
        /// </summary>
        public ScreenInfoManager()
        {
            _combineDisplayWatcher = new CombineDisplayWatcher();
        }

        /// <summary>
        /// ctor，性能优化，替换原有默认watcher，用于监测拼接变化。
        /// </summary>
        /// <param name="watcher">用于监测拼接变化的watcher</param>
        public ScreenInfoManager(CombineDisplayWatcher watcher)
        {
            // The supplied watcher replaces the default one; its SuperInfoList is what later
            // updates fold in.
            _combineDisplayWatcher = watcher;
        }

        /// <summary>
        /// 根据指定串口获取屏体信息
        /// </summary>
        /// <param name="com">串口</param>
        /// <returns>获取到的屏体信息</returns>
        public OriginalScreenInfo GetScreenInfo(string com)
        {
            lock (_locker)
            {
                var items = _screenInfoCache.GetItems();
                // An empty cache gives null rather than an empty result, as in the other getters.
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                // Matches on the Com of each stored raw screen; if several share a port, the first
                // item the cache returns wins.
                var one = items.FirstOrDefault(w => string.Equals(w.Screen.Com, com));
                if (one == null)
                {
                    return null;
                }
                return one.Screen;
            }

        }

        /// <summary>
        /// 获取所有串口获取的屏体信息
        /// </summary>
        /// <returns>获取到的屏体信息</returns>
        public IEnumerable<OriginalScreenInfo> GetALLScreens()
        {
            lock (_locker)
            {
                var items = _screenInfoCache.GetItems();
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                return items.Select(w => w.Screen);
            }
        }

        /// <summary>
        /// 获取已缓存的所有系统屏体信息
        /// </summary>
        /// <returns>获取到的系统屏体信息</returns>
        public IEnumerable<SystemScreenInfo> GetSystemScreens()
        {
            lock (_locker)
            {
                var items = _systemScreenCache.GetItems();
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                return items.Select(w => w.ScreenInfo);
            }
        }

        /// <summary>
        /// 获取已缓存的指定串口的系统屏体信息
        /// </summary>
        /// <param name="com">指定串口</param>
        /// <returns>获取到的系统屏体信息</returns>
        public IEnumerable<SystemScreenInfo> GetSystemScreens(string com)
        {
            lock (_locker)
            {
                var items = _systemScreenCache.GetItems();
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                // With a non-empty cache and no match this yields an empty sequence, not null;
                // combined entries take their Com from their first member, so they match that port
                // too.
                return items.Where(w => string.Equals(w.ScreenInfo.Address.Com, com))
                    .Select(w1 => w1.ScreenInfo);
            }
        }

        /// <summary>
        /// 获取指定地址屏体的系统屏体信息
        /// </summary>
        /// <param name="address">指定的系统屏体地址</param>
        /// <returns>获取到的系统屏体信息</returns>
        public SystemScreenInfo GetSystemScreen(ScreenAddress address)
        {
            lock (_locker)
            {
                // Looks up by the address's SN, which is also the key SystemScreenCacheItem stores
                // under.
                var item = _systemScreenCache.GetItem(address.SN);
                if (item == null)
                {
                    return null;
                }
                return item.ScreenInfo;
            }
        }

        /// <summary>
        /// 获取已缓存的所有系统模组信息
        /// </summary>
        /// <returns>获取到的系统模组信息</returns>
        public IEnumerable<SystemRudeInfo> GetSystemRudes()
        {
            lock (_locker)
            {
                var items = _systemReduCache.GetItems();
                if (items == null || items.Count == 0)
                {
                    return null;
                }
                return items.Select(oneItem => oneItem.RudeInto);
            }
        }

        /// <summary>
        /// 获取指定串口的系统模组信息
        /// </summary>
        /// <param name="com">指定串口</param>
        /// <returns>获取到的系统模组信息</returns>
        public SystemRudeInfo GetSystemRude(string com)
        {
            lock (_locker)
            {
                var item = _systemReduCache.GetItem(com);
                if (item == null)
                {
                    return null;
                }
                return item.RudeInto;
            }
        }

        /// <summary>
        /// 更新指定原始屏体信息
        /// </summary>
        /// <param name="sinfo">指定屏体信息</param>
        public void UpDataScreenInfo(OriginalScreenInfo sinfo)
        {
            lock (_locker)
            {
                // A null screen leaves the caches untouched and skips the combined-display pass as
                // well.
                if (sinfo == null)
                {
                    return;
                }
                // Unlike UpDataScreenInfos nothing is cleared first, so entries for other senders
                // stay.
                UpdateOriginalScreenInfo(sinfo);
                List<SupperDisplayInfo> superInfoList = _combineDisplayWatcher.SuperInfoList;
                // Needed after the raw update because UpdateOriginalScreenInfo adds plain entries
                // even for screens inside a combined display; this pass removes those member
                // entries again and rebuilds the combined ones.
                UpdateSupperDisplayInfo(superInfoList);
            }
        }

        /// <summary>
        /// 更新指定串口的原始屏体信息集合
        /// </summary>
        /// <param name="originalScreenInfos">指定串口的原始屏体信息集合</param>
        public void UpDataScreenInfos(List<OriginalScreenInfo> originalScreenInfos)
        {
            lock (_locker)
            {
                // All three caches are emptied before the null check, so a null or empty list
                // leaves every cache empty.
                _screenInfoCache.Clear();
                _systemScreenCache.Clear();
                _systemReduCache.Clear();
                if (originalScreenInfos == null || originalScreenInfos.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < originalScreenInfos.Count; i++)
                {
                    UpdateOriginalScreenInfo(originalScreenInfos[i]);
                }
                List<SupperDisplayInfo> superInfoList = _combineDisplayWatcher.SuperInfoList;
                // Run once after all raw screens are stored, since combined entries read their
                // members from the raw cache.
                UpdateSupperDisplayInfo(superInfoList);
            }
        }

        /// <summary>
        /// Stores the raw screen, derives one plain system entry per LED display with subItemIndex
        /// 0, and stores its module info only when it has any; each call creates new ScreenGuid
        /// values.
        /// </summary>
        private void UpdateOriginalScreenInfo(OriginalScreenInfo sinfo)
        {
            if (sinfo == null)
            {
                return;
            }
            _screenInfoCache.PutItem(new ScreenInfoCacheItem(sinfo));
            //  将原始屏体信息转换未系统信息并更新
            List<SystemScreenInfo> systemScreenInfos = GetScreenInfosFromOriginalInfo(sinfo, 0);
            UpdateSystemScreenInfo(systemScreenInfos);
            //  缓存更新模组信息
            SystemRudeInfo rude = GetRudeInfoFromOriginalInfo(sinfo);
            if (rude != null)
            {
                _systemReduCache.PutItem(new SystemReduCacheItem(rude));
            }
        }

        /// <summary>
        /// Null and empty lists are ignored and null elements skipped, which absorbs the null
        /// returned for a null combined display.
        /// </summary>
        private void UpdateSystemScreenInfo(List<SystemScreenInfo> systemScreenInfos)
        {
            if (systemScreenInfos == null || systemScreenInfos.Count == 0)
            {
                return;
            }
            for (int i = 0; i < systemScreenInfos.Count; i++)
            {
                var systemScreenInfo = systemScreenInfos[i];
                if (systemScreenInfo == null)
                {
                    continue;
                }
                _systemScreenCache.PutItem(new SystemScreenCacheItem(systemScreenInfo));
            }
        }

        /// <summary>
        /// Works in three steps: collect stale combined entries and member entries, delete them,
        /// then put freshly built combined entries. The callers in this class take the lock first.
        /// A null or empty list returns with no change; removing all combined entries is done by
        /// ClearSupperDisplayInfo instead.
        /// </summary>
        public void UpdateSupperDisplayInfo(List<SupperDisplayInfo> superInfoList)
        {
            if (superInfoList == null || superInfoList.Count == 0)
            {
                return;
            }
            var removeItems = new List<SystemScreenCacheItem>();
            //  清空所有拼接屏
            var allItems = _systemScreenCache.GetItems();
            for (int i = 0; i < allItems.Count; i++)
            {
                if (allItems[i].ScreenInfo.IsCombineDisplay == false)
                {
                    continue;
                }
                // A combined entry whose key matches no SupperDisplaySN in the new list is stale;
                // entries still listed are kept here and overwritten by the rebuilt entry under
                // the same key afterwards.
                if (superInfoList.Exists(w => string.Equals(w.SupperDisplaySN, allItems[i].GetCacheKey())) == false)
                {
                    removeItems.Add(allItems[i]);
                }
            }

            for (int i = 0; i < superInfoList.Count; i++)
            {
                superInfoList[i].LedScreenInfoList.ForEach(w =>
                    {
                        // Looks up a member's entry by sender SN plus two-digit screen index, e.g.
                        // sender S1 and ScreenIndex 3 give "S1-03"; if found it is removed, so a
                        // member is not listed both alone and inside its combined display.
                        var systemScreenCacheItem = _systemScreenCache.GetItem(string.Format("{0}-{1}",
                            w.FirstSenderSN, w.ScreenIndex.ToString("D2")));
                        if (systemScreenCacheItem != null)
                        {
                            removeItems.Add(systemScreenCacheItem);
                        }
                    });
            }

            for (int i = 0; i < removeItems.Count; i++)
            {
                _systemScreenCache.DeleteItem(removeItems[i]);
            }

            List<SystemScreenInfo> systemScreenInfos = new List<SystemScreenInfo>();
            for (int i = 0; i < superInfoList.Count; i++)
            {
                // Conversion returns null only for a null input, and UpdateSystemScreenInfo skips
                // such nulls.
                var systemScreenInfo = GetScreenInfoFromCombineDisplay(superInfoList[i]);
                systemScreenInfos.Add(systemScreenInfo);
            }
            UpdateSystemScreenInfo(systemScreenInfos);
        }

        /// <summary>
        /// 从原始屏体信息转换为系统屏体信息
        /// </summary>
        /// <param name="sinfo">原始屏体信息</param>
        /// <returns>系统屏体信息</returns>
        private List<SystemScreenInfo> GetScreenInfosFromOriginalInfo(OriginalScreenInfo sinfo, int subItemIndex)
        {
            // Builds one entry per LED display; returns null, not an empty list, when there is
            // nothing to convert.
            if (sinfo == null || sinfo.LEDDisplayInfoList == null || sinfo.LEDDisplayInfoList.Count == 0)
            {
                return null;
            }
            var resultInfos = new List<SystemScreenInfo>();
            for (int i = 0; i < sinfo.LEDDisplayInfoList.Count; i++)
            {
                var systemScreenInfo = new SystemScreenInfo();
                // The index is cast to byte, so it wraps past 255; the name joins port and index,
                // e.g. COM3 and 1 give "COM3-1".
                systemScreenInfo.Address = new ScreenAddress(sinfo.FirstSenderSN, (byte)i)
                {
                    ScreenGuid = Guid.NewGuid().ToString(),
                    Com = sinfo.Com,
                    Name = string.Format("{0}-{1}", sinfo.Com, i)
                };
                systemScreenInfo.CombineDisplayInfos = new List<CombineDisplayInfo>();
                systemScreenInfo.Topologys = GetResultTopologysFromLEDDisplayInfo(sinfo.Com,
                    sinfo.LEDDisplayInfoList[i], subItemIndex);
                systemScreenInfo.IsCombineDisplay = false;
                systemScreenInfo.IsValid = true;
                resultInfos.Add(systemScreenInfo);
            }
            return resultInfos;
        }

        /// <summary>
        /// 获取指定原始信息转目标系统信息
        /// </summary>
        /// <param name="sinfo">原始信息</param>
        /// <param name="screenindex">指定屏体</param>
        /// <param name="subItemIndex">子项指向</param>
        /// <returns>系统屏体信息</returns>
        private List<SystemScreenInfo> GetScreenInfosFromOriginalInfo(OriginalScreenInfo sinfo, int screenindex,
            int subItemIndex)
        {
            if (sinfo == null || sinfo.LEDDisplayInfoList == null || sinfo.LEDDisplayInfoList.Count == 0)
            {
                return null;
            }
            var resultInfos = new List<SystemScreenInfo>();
            // Converts only the LED display at screenindex; an out-of-range index yields an empty
            // list, while a missing display list yields null.
            if (sinfo.LEDDisplayInfoList.Count > screenindex)
            {
                var systemScreenInfo = new SystemScreenInfo();
                systemScreenInfo.Address = new ScreenAddress(sinfo.FirstSenderSN, (byte)screenindex)
                {
                    ScreenGuid = Guid.NewGuid().ToString(),
                    Com = sinfo.Com,
                    Name = string.Format("{0}-{1}", sinfo.Com, screenindex)
                };
                systemScreenInfo.CombineDisplayInfos = new List<CombineDisplayInfo>();
                // Here subItemIndex is the member's position in the combined display, stamped onto
                // each of its topology entries.
                systemScreenInfo.Topologys = GetResultTopologysFromLEDDisplayInfo(sinfo.Com,
                    sinfo.LEDDisplayInfoList[screenindex], subItemIndex);
                systemScreenInfo.IsCombineDisplay = false;
                systemScreenInfo.IsValid = true;
                resultInfos.Add(systemScreenInfo);
            }
            return resultInfos;
        }

        /// <summary>
        /// 从原始屏体信息获取模组信息
        /// </summary>
        /// <param name="sinfo">原始信息</param>
        /// <returns>模组信息</returns>
        private SystemRudeInfo GetRudeInfoFromOriginalInfo(OriginalScreenInfo sinfo)
        {
            // Returns null when there is no ReduInfoList, so nothing is cached for that port.
            if (sinfo == null || sinfo.ReduInfoList == null || sinfo.ReduInfoList.Count == 0)
            {
                return null;
            }
            var rude = new SystemRudeInfo();
            rude.ReduList = sinfo.ReduInfoList;
            // Master and slave port are both the raw screen's Com; the master port becomes the
            // cache key.
            rude.MasterCom = sinfo.Com;
            rude.SlaveCom = sinfo.Com;
            return rude;
        }

        void _combineDisplayWatcher_CombineDisplayChanged(object sender, CombineDisplayEventArgs e)
        {
            lock (_locker)
            {
                if (e == null || e.SuperInfoList == null || e.SuperInfoList.Count == 0)
                {
                    ClearSupperDisplayInfo();
                    return;
                }
                UpdateSupperDisplayInfo(e.SuperInfoList);
            }
        }
        /// <summary>
        /// 清除拼接屏信息
        /// </summary>
        public void ClearSupperDisplayInfo()
        {
            // Deletes every combined entry, then re-runs UpdateOriginalScreenInfo on each cached
            // raw screen so the member screens get plain entries again, with new ScreenGuid
            // values.
            var superScreens = new List<SystemScreenCacheItem>();
            var all = _systemScreenCache.GetItems();
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i].ScreenInfo.IsCombineDisplay)
                {
                    superScreens.Add(all[i]);
                }
            }
            for (int i = 0; i < superScreens.Count; i++)
            {
                _systemScreenCache.DeleteItem(superScreens[i]);
            }

            // Materialized before the loop, which then puts each raw screen back into this same
            // cache.
            var originalScreens = _screenInfoCache.GetItems().Where(w => w.Screen != null).Select(w => w.Screen).ToList();
            for (int i = 0; i < originalScreens.Count; i++)
            {
                UpdateOriginalScreenInfo(originalScreens[i]);
            }
        }

        /// <summary>
        /// 从拼接屏信息转换为系统屏体信息
        /// </summary>
        /// <param name="supperDisplayInfo">拼接屏信息</param>
        /// <returns>系统屏体信息</returns>
        private SystemScreenInfo GetScreenInfoFromCombineDisplay(SupperDisplayInfo supperDisplayInfo)
        {
            // Merges the members of one combined display into a single entry addressed by
            // SupperDisplaySN, taking port and first sender from the first members that have them.
            if (supperDisplayInfo == null)
            {
                return null;
            }

            var systemInfo = new SystemScreenInfo();
            var address = new ScreenAddress(supperDisplayInfo.SupperDisplaySN)
            {
                Name = supperDisplayInfo.SupperDisplayName,
                ScreenGuid = Guid.NewGuid().ToString()
            };
            var resultTopologys = new List<SystemScreenTopology>();
            var ledScreenInfoList = supperDisplayInfo.LedScreenInfoList;
            var com = string.Empty;
            var firstSN = string.Empty;
            for (int i = 0; i < ledScreenInfoList.Count; i++)
            {
                if (string.IsNullOrEmpty(com))
                {
                    com = ledScreenInfoList[i].CommPortName;
                }
                if (string.IsNullOrEmpty(firstSN))
                {
                    firstSN = ledScreenInfoList[i].FirstSenderSN;
                }
                // The screen index is the text between the first and second '-' of ScreenSN, e.g.
                // "S1-02" gives 2; a ScreenSN without '-' or with non-numeric text there throws.
                var screenIndex = int.Parse(ledScreenInfoList[i].ScreenSN.Split('-')[1]);
                // Members whose sender has no cached raw screen are skipped, so the combined entry
                // can hold fewer members than listed, or none.
                var screenInfo = _screenInfoCache.GetItem(ScreenInfoCacheItem.GetCacheKey(ledScreenInfoList[i].FirstSenderSN));
                if (screenInfo == null)
                {
                    continue;
                }
                // The loop index i becomes the SubItemIndex of every topology entry from this
                // member.
                var systemScreenInfos = GetScreenInfosFromOriginalInfo(screenInfo.Screen, screenIndex, i);
                if (systemScreenInfos == null || systemScreenInfos.Count == 0)
                {
                    continue;
                }
                systemScreenInfos.ForEach(one =>
                {
                    if (one.Topologys != null && one.Topologys.Count != 0)
                    {
                        foreach (var onetop in one.Topologys)
                        {
                            //  第一个发送卡的连接信息不会变，多张拼接屏是有可能会导致topo信息累加
                            if (resultTopologys.Any(a => a.Com == onetop.Com && a.SenderIndex == onetop.SenderIndex && a.PortIndex == onetop.PortIndex && a.ConnectIndex == onetop.ConnectIndex))
                            {
                                continue;
                            }
                            // Shifts member-local coordinates into the combined display, e.g. a
                            // board at X 128 in a member placed at ScreenX 256 ends at 384; these
                            // topology objects were just created by the conversion, so cached
                            // plain entries are not moved.
                            onetop.X += ledScreenInfoList[i].ScreenX;
                            onetop.Y += ledScreenInfoList[i].ScreenY;
                            resultTopologys.Add(onetop);
                        }
                    }
                });
            }
            // Filled after the loop from the first non-empty values found; with no usable members
            // they stay empty strings.
            address.FirstSenderSN = firstSN;
            address.Com = com;
            systemInfo.CombineDisplayInfos = new List<CombineDisplayInfo>();
            systemInfo.Address = address;
            systemInfo.Topologys = resultTopologys;
            systemInfo.IsCombineDisplay = true;
            systemInfo.IsValid = true;
            return systemInfo;
        }

        /// <summary>
        /// 从具体屏体信息获取系统屏体拓扑信息
        /// </summary>
        /// <param name="com">串口</param>
        /// <param name="ledDisplayInfo">具体屏体信息</param>
        /// <param name="subItemIndex">子项指向</param>
        /// <returns>系统屏体拓扑信息</returns>
        private List<SystemScreenTopology> GetResultTopologysFromLEDDisplayInfo(string com,
            ILEDDisplayInfo ledDisplayInfo, int subItemIndex)
        {
            // Returns an empty list, never null, so every entry built by the conversions has a
            // non-null Topologys.
            List<SystemScreenTopology> result = new List<SystemScreenTopology>();
            List<ScanBoardRegionInfo> scanBoardRegionInfoList = GetScanBoardRegionInfoList(ledDisplayInfo);
            if (scanBoardRegionInfoList == null || scanBoardRegionInfoList.Count == 0)
            {
                return result;
            }
            // Regions whose SenderIndex is 0xff are left out of the topology.
            var resultTopos = scanBoardRegionInfoList.Where(a => a.SenderIndex != 0xff)
                .Select(w => GetTopologyFromScanRegion(com, w, subItemIndex));
            // The query is deferred, so Count() and ToList() each run GetTopologyFromScanRegion;
            // only the objects built by ToList are returned.
            if (resultTopos == null || resultTopos.Count() == 0)
            {
                return result;
            }
            return resultTopos.ToList();
        }

        /// <summary>
        /// 获取到单个系统屏体的扫描拓扑图
        /// </summary>
        /// <param name="com">串口</param>
        /// <param name="scanBoardRegionInfo">扫描板拓扑</param>
        /// <param name="subItemIndex">子项指向</param>
        /// <returns>系统屏体扫描拓扑图</returns>
        private SystemScreenTopology GetTopologyFromScanRegion(string com,
            ScanBoardRegionInfo scanBoardRegionInfo, int subItemIndex)
        {
            // Copies one scan-board region into a topology entry; X and Y stay relative to the LED
            // display until GetScreenInfoFromCombineDisplay offsets them.
            var result = new SystemScreenTopology()
            {
                SubItemIndex = subItemIndex,
                Com = com,
                SenderIndex = scanBoardRegionInfo.SenderIndex,
                PortIndex = scanBoardRegionInfo.PortIndex,
                ConnectIndex = scanBoardRegionInfo.ConnectIndex,
                X = scanBoardRegionInfo.X,
                Y = scanBoardRegionInfo.Y,
                Width = scanBoardRegionInfo.Width,
                Height = scanBoardRegionInfo.Height,
                Row = scanBoardRegionInfo.RowIndexInScreen,
                Column = scanBoardRegionInfo.ColIndexInScreen
            };

            return result;
        }

        /// <summary>
        /// 获取指定屏体扫描板拓扑
        /// </summary>
        /// <param name="iLEDDisplayInfo">指定屏体信息</param>
        /// <returns>指定屏体扫描板拓扑</returns>
        private List<ScanBoardRegionInfo> GetScanBoardRegionInfoList(ILEDDisplayInfo iLEDDisplayInfo)
        {
            // Complex displays supply ScanBoardRegionInfoList; every other type is read as a
            // standard display through ScannerRegionList.
            switch (iLEDDisplayInfo.Type)
            {
                case LEDDisplyType.ComplexLEDDisplay:
                    {
                        ComplexLEDDisplayInfo complexLEDDisplayInfo =
                            iLEDDisplayInfo as ComplexLEDDisplayInfo;
                        return complexLEDDisplayInfo.ScanBoardRegionInfoList;
                    }
                default:
                    {
                        StandardLEDDisplayInfo standardLEDDisplayInfo =
                               iLEDDisplayInfo as StandardLEDDisplayInfo;
                        return standardLEDDisplayInfo.ScannerRegionList;
                    }
            }
        }
    }

    /// <summary>
    /// Cache entry for one raw screen, keyed by its FirstSenderSN and stamped with the local time
    /// it was created.
    /// </summary>
    internal class ScreenInfoCacheItem : CacheItem
    {
        public OriginalScreenInfo Screen { get; set; }

        public ScreenInfoCacheItem(OriginalScreenInfo info)
        {
            Screen = info;
            base.Time = DateTime.Now;
            base.Key = GetCacheKey(info.FirstSenderSN);
        }

        /// <summary>
        /// Static so GetScreenInfoFromCombineDisplay can build the key from a member's sender SN
        /// without an item.
        /// </summary>
        public static string GetCacheKey(string firstSenderSN)
        {
            return firstSenderSN;
        }
    }

    /// <summary>
    /// Key is captured once at construction, while GetCacheKey reads Address.SN each time it is
    /// called, as UpdateSupperDisplayInfo does.
    /// </summary>
    internal class SystemScreenCacheItem : CacheItem
    {
        public SystemScreenInfo ScreenInfo { get; set; }

        public SystemScreenCacheItem(SystemScreenInfo systemScreenInfo)
        {
            ScreenInfo = systemScreenInfo;
            base.Time = DateTime.Now;
            base.Key = GetCacheKey();
        }

        public string GetCacheKey()
        {
            return ScreenInfo.Address.SN;
        }
    }

    /// <summary>
    /// Cache entry for one port's module info, keyed by MasterCom and stamped with the local
    /// creation time.
    /// </summary>
    internal class SystemReduCacheItem : CacheItem
    {
        public SystemRudeInfo RudeInto { get; set; }

        public SystemReduCacheItem(SystemRudeInfo rudeInto)
        {
            RudeInto = rudeInto;
            Time = DateTime.Now;
            Key = GetCacheKey();
        }

        private string GetCacheKey()
        {
            return RudeInto.MasterCom;
        }
    }
}
