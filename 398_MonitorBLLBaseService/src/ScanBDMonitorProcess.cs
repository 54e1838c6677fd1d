/*
 * Turns raw scan board readings into ScreenScanBDMonitor models, one model per reading. For each
 * reading it copies the region address, works out whether the data came from the redundant
 * address, and sends every entry of its Monitors collection to a formatter chosen by the entry's
 * key. Each formatter checks the item's MonitorType again and hands it to one of four helper
 * processors built from the same config. It then copies their keyed results into a new dictionary.
 * Smart module results go into SmartModelMonitorTables; all other results go into
 * ScanBDMonitorTables.
 */
using Monitor.BLL.BaseService.DataProcess;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Monitor;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    class ScanBDMonitorProcess : MonitorProcess
    {
        /// <summary>
        /// One helper per kind of reading; all four are created once in the constructor and reused
        /// on every Process call.
        /// </summary>
        ScannerBaseMonitorProcess _baseMonitorProcess;
        MonitorExCardProcess _monitorExProcess;
        MonitorHUBProcess _hubProcess;
        SmartModelProcess _smartProcess;
        /// <summary>
        /// The same config object is passed to the base class and to every helper, so they all read
        /// one configuration.
        /// </summary>
        public ScanBDMonitorProcess(MonitorReadTypeConfig config)
            : base(config)
        {
            _baseMonitorProcess = new ScannerBaseMonitorProcess(config);
            _monitorExProcess = new MonitorExCardProcess(config);
            _hubProcess = new MonitorHUBProcess(config);
            _smartProcess = new SmartModelProcess(config);
        }

        /// <summary>
        /// 处理扫描板监控
        /// </summary>
        /// <param name="minfos"></param>
        /// <returns></returns>
        public List<ScreenScanBDMonitor> Process(List<ScanBDMonitorInfo> minfos)
        {
            // Output order follows input order: element n of the result is built from element n of
            // minfos.
            var res = FormatScreenScanBDMonitor(minfos);
            return res;
        }

        #region 将原始数据解析扫描板监控数据

        /// <summary>
        /// A null minfos list makes the foreach throw; an empty list yields an empty result.
        /// </summary>
        List<ScreenScanBDMonitor> FormatScreenScanBDMonitor(List<ScanBDMonitorInfo> minfos)
        {
            List<ScreenScanBDMonitor> models = new List<ScreenScanBDMonitor>();
            foreach (var item in minfos)
            {
                ScreenScanBDMonitor model = new ScreenScanBDMonitor();
                model.Address = item.RegionInfo;
                // True when the region actually read equals RegionInfo.ReduRegionInfo; a null
                // RegionInfo makes this line throw.
                model.IsFormRudeAddress = item.ReadRegionInfo == item.RegionInfo.ReduRegionInfo;
                //将扫描板原始数据进行解析
                foreach (var itm in item.Monitors)
                {
                    // The key chooses the formatter, but each formatter also switches on the
                    // item's own MonitorType. If the key and MonitorType disagree, that formatter
                    // returns an empty dictionary and nothing is added.
                    if (itm.Key == ScanBDReadTypes.SmartParam)
                    {
                        var res = FormatScreenSmartModelItem(itm.Value,model.Address);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                // Results from separate Monitors entries are merged into one
                                // table, so two entries producing the same SystemMonitorType meet
                                // here; what Add then does depends on the table's own type.
                                model.SmartModelMonitorTables.Add(re.Key, re.Value);
                            }
                        }
                    }
                    else if (itm.Key == ScanBDReadTypes.HubState)
                    {
                        var res = FormatScanBDMonitorHubItem(itm.Value);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                model.ScanBDMonitorTables.Add(re.Key, re.Value);
                            }
                        }
                    }
                    else if (itm.Key == ScanBDReadTypes.ReceiveExCardParm)
                    {
                        var res = FormatScanBDMonitorExCardItem(itm.Value);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                model.ScanBDMonitorTables.Add(re.Key, re.Value);
                            }
                        }
                    }
                    else if (itm.Key == ScanBDReadTypes.ReceiveParam)
                    {
                        var res = FormatScanBDMonitorItem(itm.Value);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                model.ScanBDMonitorTables.Add(re.Key, re.Value);
                            }
                        }
                    }
                    else
                    {
                        // Every key not listed above goes here; FormatOtherMonitorItem handles
                        // only back power, MCU version and FPGA version, and other kinds produce
                        // nothing.
                        var res = FormatOtherMonitorItem(itm.Value);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                model.ScanBDMonitorTables.Add(re.Key, re.Value);
                            }
                        }
                    }
                }
                //添加到对象
                models.Add(model);
            }

            // Every input reading yields a model, even when none of its entries added anything to
            // the tables.
            return models;
        }

        /// <summary>
        /// 智能模组
        /// </summary>
        /// <param name="scanbase"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> FormatScreenSmartModelItem(ScanBDMonitorItemBase scanbase,ScanBDReadAddressInfo address)
        {
            // A fresh dictionary is built on each call, so the caller never shares state with the
            // helper's return value.
            Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> modelitems = new Dictionary<SystemMonitorType, List<SmartModelMonitorItem>>();
            switch (scanbase.MonitorType)
            {
                // The as cast yields null when the item is not a ScanBDSmartModelState, and that
                // null is passed on to the smart helper together with the region address.
                case ScanBDReadTypes.SmartParam:
                    {
                        //智能模组
                        var modelres = _smartProcess.Process(scanbase as ScanBDSmartModelState,address);
                        if (modelres != null && modelres.Count > 0)
                        {
                            foreach (var re in modelres)
                            {
                                modelitems.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return modelitems;
        }

        /// <summary>
        /// 解析接收卡监控
        /// </summary>
        /// <param name="scanbase"></param>
        /// <returns></returns>
        Dictionary<SystemMonitorType, MonitorItem> FormatScanBDMonitorItem(ScanBDMonitorItemBase scanbase)
        {
            // A null scanbase makes the switch throw, because MonitorType is read before any
            // check.
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType, MonitorItem>();
            switch (scanbase.MonitorType)
            {
                case ScanBDReadTypes.ReceiveParam:
                    {
                        // Only ScanBDMonitorState items reach the base helper as non-null; any
                        // other class arrives as null after the as cast.
                        var res = _baseMonitorProcess.Process(scanbase as ScanBDMonitorState);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                // Dictionary.Add throws if the helper's result repeats a key, so
                                // each SystemMonitorType may appear only once per call.
                                items.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return items;
        }
        /// <summary>
        /// 接收卡扩展卡监控
        /// </summary>
        /// <param name="scanbase"></param>
        /// <returns></returns>
        Dictionary<SystemMonitorType, MonitorItem> FormatScanBDMonitorExCardItem(ScanBDMonitorItemBase scanbase)
        {
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType, MonitorItem>();
            switch (scanbase.MonitorType)
            {
                case ScanBDReadTypes.ReceiveExCardParm:
                    {
                        // The extension card helper gets a ScanBDMonitorExCardState, or null when
                        // the item is of another class.
                        var res = _monitorExProcess.Process(scanbase as ScanBDMonitorExCardState);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                items.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return items;
        }
        /// <summary>
        /// 互联芯片监控
        /// </summary>
        /// <param name="scanbase"></param>
        /// <returns></returns>
        Dictionary<SystemMonitorType, MonitorItem> FormatScanBDMonitorHubItem(ScanBDMonitorItemBase scanbase)
        {
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType, MonitorItem>();
            switch (scanbase.MonitorType)
            {
                case ScanBDReadTypes.HubState:
                    {
                        // The hub helper gets a ScanBDMonitorHUBState, or null when the item is of
                        // another class.
                        var res = _hubProcess.Process(scanbase as ScanBDMonitorHUBState);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                items.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return items;
        }

        /// <summary>
        /// 解析其它信息
        /// </summary>
        /// <param name="scanbase"></param>
        /// <returns></returns>
        Dictionary<SystemMonitorType, MonitorItem> FormatOtherMonitorItem(ScanBDMonitorItemBase scanbase)
        {
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType, MonitorItem>();
            switch (scanbase.MonitorType)
            {
                // All three cases here cast to ScanBDMonitorState and use the private formatters
                // below, not one of the helper processors.
                case ScanBDReadTypes.ReceiveBackPowerWork:
                    {
                        var res = FormatScannerBackPowerWork(scanbase as ScanBDMonitorState);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                items.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                case ScanBDReadTypes.MCUVersion:
                    {
                        var res = FormatMCUVersion(scanbase as ScanBDMonitorState);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                items.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                case ScanBDReadTypes.FpgaVersion:
                    {
                        var res = FormatFPGAVersion(scanbase as ScanBDMonitorState);
                        if (res != null && res.Count > 0)
                        {
                            foreach (var re in res)
                            {
                                items.Add(re.Key, re.Value);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            return items;
        }

        /// <summary>
        /// Returns an empty dictionary whatever the input, so FPGA version readings add no entries
        /// to the model.
        /// </summary>
        Dictionary<SystemMonitorType, MonitorItem> FormatFPGAVersion(ScanBDMonitorItemBase itmbase)
        {
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType, MonitorItem>();
            return items;
        }
        /// <summary>
        /// Returns an empty dictionary, so MCU version readings add no entries either.
        /// </summary>
        Dictionary<SystemMonitorType, MonitorItem> FormatMCUVersion(ScanBDMonitorItemBase itmbase)
        {
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType, MonitorItem>();
            return items;
        }
        /// <summary>
        /// Returns an empty dictionary, so back power readings add no entries to
        /// ScanBDMonitorTables.
        /// </summary>
        Dictionary<SystemMonitorType, MonitorItem> FormatScannerBackPowerWork(ScanBDMonitorItemBase itmbase)
        {
            Dictionary<SystemMonitorType, MonitorItem> items = new Dictionary<SystemMonitorType,MonitorItem>();
            return items;
        }

        #endregion

      
    }
}
