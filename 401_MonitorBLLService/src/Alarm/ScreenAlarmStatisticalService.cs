/*
 * Turns one screen's monitoring snapshot into alarm counts per alarm level. AnalysisScreenMonitor
 * handles each sender and scan board separately, keeps only items whose level is above Notlce, and
 * builds per-device totals with lists grouped by level. It then concatenates those lists into
 * screen-wide lists. AnalysisScreenFaultMonitor counts items at every level, keyed by monitor
 * type, with one count per device and level. The class keeps no fields, so each call builds its
 * results from scratch and calls may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// Stateless implementation of IScreenMonitorErrorTotalInfoGet; both public analyses read only
    /// their argument and return new result objects through out parameters.
    /// </summary>
    class ScreenAlarmStatisticalService : IScreenMonitorErrorTotalInfoGet
    {
        public ScreenAlarmStatisticalService()
        {
        }

        /// <summary>
        /// Returns false with a null totalInfo only when data is null; otherwise it always returns
        /// true, even when the screen has no senders or scan boards, in which case both
        /// dictionaries are empty and both ALL lists are null.
        /// </summary>
        public bool AnalysisScreenMonitor(ScreenMonitorData data, out ScreenMonitorErrorTotalInfo totalInfo)
        {
            if (data == null)
            {
                totalInfo = null;
                return false;
            }
           

            Dictionary<SenderAddress, SenderErrorTotalInfo> senderTotals = new Dictionary<SenderAddress, SenderErrorTotalInfo>();

            Dictionary<ScanBDReadAddressInfo, ScanBDErrorTotalInfo> scanBDErrorTotalInfo = new Dictionary<ScanBDReadAddressInfo, ScanBDErrorTotalInfo>();

            if (data.SenderMointors != null && data.SenderMointors.Count>0)
            {

                foreach (var oneSender in data.SenderMointors)
                {
                    SenderErrorTotalInfo result = AnalysisSenderMonitor(oneSender.Address, oneSender.SenderMonitorTables);
                    if (result!=null)
                    {
                        // Dictionary.Add throws ArgumentException if two senders in the snapshot
                        // share an address; a sender whose table is null gets no entry at all.
                        senderTotals.Add(oneSender.Address, result);
                    }

                    
                }
                

            }


            if (data.ScanBDMonitors != null && data.ScanBDMonitors.Count>0)
            {
                foreach (var oneScanBD in data.ScanBDMonitors)
                {
                    // A null board yields a null result, so it is skipped before its Address would
                    // be read.
                    ScanBDErrorTotalInfo result = AnalysisScanBDMonitor(oneScanBD);
                    if (result!=null)
                    {
                        scanBDErrorTotalInfo.Add(oneScanBD.Address, result);
                    }
                }
            }


            // These lists are null when no device produced totals, but an empty list when devices
            // exist and none had an alarm above Notlce.
            var senderALLTotals = GetSenderALLTotal(senderTotals);
            var scanBDALLTotals = GetScanBDALLTotal(scanBDErrorTotalInfo);


            totalInfo = new ScreenMonitorErrorTotalInfo();
            totalInfo.Address = data.Screen;
            totalInfo.SenderTotals = senderTotals;
            totalInfo.ScanBDErrorTotalInfo = scanBDErrorTotalInfo;
            totalInfo.SenderALLTotals = senderALLTotals;
            totalInfo.ScanBDALLTotals = scanBDALLTotals;


            return true;
            
        }

        /// <summary>
        /// Concatenates each board's ALLTotles without regrouping, so a level can appear once per
        /// board: board A with level L count 2 and board B with level L count 1 give two entries,
        /// not one entry of 3.
        /// </summary>
        private List<ErrorTotalInfo> GetScanBDALLTotal(Dictionary<ScanBDReadAddressInfo, ScanBDErrorTotalInfo> scanBDErrorTotalInfo)
        {
            if (scanBDErrorTotalInfo == null || scanBDErrorTotalInfo.Count==0)
            {
                return null;
            }


            List<ErrorTotalInfo> ALLTotals = new List<ErrorTotalInfo>();

            var queryOne = scanBDErrorTotalInfo.SelectMany(w => w.Value.ALLTotles);

            if (queryOne!=null && queryOne.Count()!=0)
            {
                ALLTotals = queryOne.ToList();
            }

            return ALLTotals;
                
        }

        /// <summary>
        /// Same flattening as the scan-board version, over each sender's level totals, with the
        /// same null-versus-empty rule.
        /// </summary>
        private List<ErrorTotalInfo> GetSenderALLTotal(Dictionary<SenderAddress, SenderErrorTotalInfo> senderTotals)
        {

            if (senderTotals==null || senderTotals.Count==0)
            {
                return null;
            }

            List<ErrorTotalInfo> ALLTotals = new List<ErrorTotalInfo>();

            var queryOne = senderTotals.SelectMany(w => w.Value.ALLTotles);

            if (queryOne!=null && queryOne.Count()!=0)
            {
                ALLTotals = queryOne.ToList();
            }

            return ALLTotals;

        }

        /// <summary>
        /// Builds one board's totals from two sources: the board's own monitor table, with one
        /// entry per alarming type, and its smart module tables, with one entry per alarming module
        /// item.
        /// </summary>
        private ScanBDErrorTotalInfo AnalysisScanBDMonitor(ScreenScanBDMonitor one)
        {

            if (one == null)
            {
                return null;
            }

            Dictionary<SystemMonitorType, ErrorTotalInfo> ScanBDTotal = new Dictionary<SystemMonitorType, ErrorTotalInfo>();
            Dictionary<SystemMonitorType, List<ErrorTotalInfo>> SmartModelTotal = new Dictionary<SystemMonitorType, List<ErrorTotalInfo>>();
            List<ErrorTotalInfo> ALLTotles = new List<ErrorTotalInfo>();


            if (one.ScanBDMonitorTables!=null && one.ScanBDMonitorTables.Count!=0)
            {
                 // AlarmLevel values compare by order, so only items ranked above Notlce are kept,
                 // each as an ErrorTotalInfo with Count 1 keyed by its monitor type.
                 ScanBDTotal = one.ScanBDMonitorTables.Where(w => w.Value.AlarmState.Level > AlarmLevel.Notlce)
                    .ToDictionary(k => k.Key, v => new ErrorTotalInfo() { Level = v.Value.AlarmState.Level, Count = 1 });
            }

           

            if (one.SmartModelMonitorTables!=null && one.SmartModelMonitorTables.Count!=0)
            {
                // Every module type key is kept, even when none of its items is above Notlce; such
                // a key maps to an empty list.
                SmartModelTotal = one.SmartModelMonitorTables.ToDictionary(k => k.Key, v => v.Value.Where(w => w.AlarmState.Level > AlarmLevel.Notlce)
                .Select(oneList=>new ErrorTotalInfo() { Count=1, Level=oneList.AlarmState.Level}).ToList());
            }

            List<ErrorTotalInfo> oneALLTotles = new List<ErrorTotalInfo>();

            var queryOneTable = ScanBDTotal.Select(w => w.Value);

            if (queryOneTable!=null && queryOneTable.Count()!=0)
            {
                oneALLTotles.AddRange(queryOneTable.ToList());
            }

            
            var queryTwoTables = SmartModelTotal.SelectMany(w => w.Value);

            if (queryTwoTables!=null && queryTwoTables.Count()!=0)
            {
                oneALLTotles.AddRange(queryTwoTables.ToList());
            }

            // Merges both sources by level and sums the counts: two board types at level L1 plus
            // three module items at level L2 give ALLTotles of L1 with 2 and L2 with 3.
            var qureyALLTotle = oneALLTotles.GroupBy(error => error.Level, errorCount => errorCount.Count)
                    .Select(g => new ErrorTotalInfo() { Level = g.Key, Count = g.Sum() });

            if (qureyALLTotle!=null && qureyALLTotle.Count()!=0)
            {
                ALLTotles = qureyALLTotle.ToList();
            }


            // Returned even when nothing alarmed; ALLTotles is then an empty list, never null,
            // which the flattening methods rely on.
            ScanBDErrorTotalInfo scanBDTotalInfo = new ScanBDErrorTotalInfo();
            scanBDTotalInfo.Address = one.Address;
            scanBDTotalInfo.ScanBDTotal = ScanBDTotal;
            scanBDTotalInfo.SmartModelTotal = SmartModelTotal;
            scanBDTotalInfo.ALLTotles = ALLTotles;



            return scanBDTotalInfo;


        }

        /// <summary>
        /// Returns null only for a null table, which makes AnalysisScreenMonitor leave that sender
        /// out; an empty table yields a result with empty ErrorTotal and ALLTotles.
        /// </summary>
        private SenderErrorTotalInfo AnalysisSenderMonitor(SenderAddress address, Dictionary<SystemMonitorType, MonitorItem> senderMonitorTables)
        {
            if (senderMonitorTables==null)
            {
                return null;
            }

            Dictionary<SystemMonitorType, ErrorTotalInfo> errorTotalInfo = new Dictionary<SystemMonitorType, ErrorTotalInfo>(); ;

            List<ErrorTotalInfo> ALLTotles = new List<ErrorTotalInfo>();

            if (senderMonitorTables.Count!=0)
            {
                // Each alarming monitor type contributes Count 1, so the grouped sum below is the
                // number of types at each level; for example, Voltage and Temperature both at
                // level L give L with 2.
                errorTotalInfo = senderMonitorTables.Where(w => w.Value.AlarmState.Level > AlarmLevel.Notlce)
                .ToDictionary(k => k.Key, v => new ErrorTotalInfo() { Level = v.Value.AlarmState.Level, Count = 1 });
            }

            
            var qureyALLTotle = errorTotalInfo.GroupBy(error => error.Value.Level,errorCount=> errorCount.Value.Count)
                .Select(g => new ErrorTotalInfo() { Level = g.Key, Count = g.Sum() });

            if (qureyALLTotle!=null && qureyALLTotle.Count()!=0)
            {
                ALLTotles = qureyALLTotle.ToList();
            }

            SenderErrorTotalInfo totalInfo = new SenderErrorTotalInfo();
            totalInfo.Address = address;
            totalInfo.ErrorTotal = errorTotalInfo;
            totalInfo.ALLTotles = ALLTotles;

            return totalInfo;

        }

        /// <summary>
        /// Unlike AnalysisScreenMonitor, no level filter is applied, so items at or below Notlce
        /// are counted too. Results are keyed by monitor type across the whole screen rather than
        /// per device.
        /// </summary>
        public bool AnalysisScreenFaultMonitor(ScreenMonitorData monitor, out ScreenMonitorFaultTotalInfo faultTotalInfo)
        {
            if (monitor == null)
            {
                faultTotalInfo = null;
                return false;
            }

            Dictionary<SystemMonitorType, List<ErrorTotalInfo>> SenderTotals = new Dictionary<SystemMonitorType, List<ErrorTotalInfo>>();
            Dictionary<SystemMonitorType, List<ErrorTotalInfo>> ScanBDTotals = new Dictionary<SystemMonitorType, List<ErrorTotalInfo>>();

            if (monitor.ScanBDMonitors!=null && monitor.ScanBDMonitors.Count!=0)
            {
                // Null boards and boards without ScanBDMonitorTables are skipped, because SelectMany
                // enumerates each one.
                var queryTableGroup = monitor.ScanBDMonitors.Where(w => w != null && w.ScanBDMonitorTables != null).SelectMany(w => w.ScanBDMonitorTables);

                if (queryTableGroup!=null)
                {
                    // For each monitor type, a list holds one bucket per level that has been seen,
                    // and each board's entry adds one to the bucket matching its level.
                    foreach (var oneType in queryTableGroup)
                    {
                        if (!ScanBDTotals.ContainsKey(oneType.Key))
                        {
                            ScanBDTotals.Add(oneType.Key, new List<ErrorTotalInfo>());
                        }

                        // List.Find does a linear search, and a bucket starts at 0, so the
                        // increment below leaves it at 1 after its first board.
                        ErrorTotalInfo one = ScanBDTotals[oneType.Key].Find(w => w.Level == oneType.Value.AlarmState.Level);
                        if (one==null)
                        {
                            one = new ErrorTotalInfo() { Level = oneType.Value.AlarmState.Level, Count = 0 };
                            ScanBDTotals[oneType.Key].Add(one);
                        }

                        one.Count++;

                    }
                }


                // Null boards and boards without SmartModelMonitorTables, the SmartModelTotal source,
                // are skipped here.
                var queryModelGroup = monitor.ScanBDMonitors.Where(w => w != null && w.SmartModelMonitorTables != null).SelectMany(w => w.SmartModelMonitorTables);

                if(queryModelGroup!=null)
                {
                    foreach (var oneType in queryModelGroup)
                    {
                        // Module types are added to the same ScanBDTotals dictionary as the board
                        // tables, so a type key present in both sources has its counts merged into
                        // one list.
                        if (!ScanBDTotals.ContainsKey(oneType.Key))
                        {
                            ScanBDTotals.Add(oneType.Key, new List<ErrorTotalInfo>());
                        }
                       // Each board counts once per module type, at the worst level among its
                       // modules: modules at L1, L3 and L2 on one board add one to the L3 bucket.
                       var level = oneType.Value.Max(w => w.AlarmState.Level);

                        ErrorTotalInfo one = ScanBDTotals[oneType.Key].Find(w => w.Level == level);
                        if (one == null)
                        {
                            one = new ErrorTotalInfo() { Level =level, Count = 0 };
                            ScanBDTotals[oneType.Key].Add(one);
                        }

                        one.Count++;

                    }
                }



            }

            if (monitor.SenderMointors != null && monitor.SenderMointors.Count != 0)
            {
                // Senders without SenderMonitorTables are skipped here.
                var queryTableGroup = monitor.SenderMointors.Where(w => w.SenderMonitorTables != null).SelectMany(w => w.SenderMonitorTables);

                if (queryTableGroup != null)
                {
                    foreach (var oneType in queryTableGroup)
                    {
                        if (!SenderTotals.ContainsKey(oneType.Key))
                        {
                            SenderTotals.Add(oneType.Key, new List<ErrorTotalInfo>());
                        }

                        ErrorTotalInfo one = SenderTotals[oneType.Key].Find(w => w.Level == oneType.Value.AlarmState.Level);
                        if (one == null)
                        {
                            one = new ErrorTotalInfo() { Level = oneType.Value.AlarmState.Level, Count = 0 };
                            SenderTotals[oneType.Key].Add(one);
                        }

                        one.Count++;

                    }
                }
            }

            // Like AnalysisScreenMonitor, this returns true whenever monitor is non-null, with
            // empty dictionaries when there are no devices.
            faultTotalInfo = new ScreenMonitorFaultTotalInfo();
            faultTotalInfo.Address = monitor.Screen;
            faultTotalInfo.ScanBDTotals = ScanBDTotals;
            faultTotalInfo.SenderTotals = SenderTotals;

            return true;


        }

        /// <summary>
        /// Picks the typed sender error item from MonitorType. The `as` cast yields null when item
        /// is not the expected class, and unlisted types return null. item must not be null,
        /// because MonitorType is read before any check.
        /// </summary>
        SenderErrorMonitorItem CreateErrorMonitorItem(MonitorItem item,SenderAddress address)
        {
            SenderErrorMonitorItem one = null;

            switch (item.MonitorType)
            {
                case SystemMonitorType.Voltage:
                    one = new VoltageErrorItem(item as SenderVoltage,address);
                    break;
                case SystemMonitorType.Temperature:
                    one = new TemperatureErrorItem(item as SenderTemperature, address);
                    break;
                case SystemMonitorType.DVI:
                    one = new DVIErrorItem(item as DVIStateValue, address);
                    break;
                case SystemMonitorType.PortLink:
                    one = new  PortLinkErrorItem(item as SenderPortLink, address);
                    break;
                case SystemMonitorType.PortSlave:
                    one = new PortSlaveErrorItem(item as SenderReduState, address);
                    break;
                case SystemMonitorType.WorkState:
                    one = new SenderWorkStateErrorItem(item as SenderWorkState, address);
                    break;
                default:
                    break;
            }

            return one;
        }

        ScanBDErrorMonitorItem CreateScanBDErrorMonitorItem(MonitorItem item,ScanBDReadAddressInfo address)
        {
            ScanBDErrorMonitorItem one = null;

            switch (item.MonitorType)
            {
                case SystemMonitorType.ScanBDWorkState:
                    break;
                case SystemMonitorType.ScanBDBPVoltage:
                    break;
                case SystemMonitorType.ScanBDWorkTemperature:
                    break;
                case SystemMonitorType.ScanBDPortLink:
                    break;
                case SystemMonitorType.ScanBDPortSlave:
                    break;
                case SystemMonitorType.ScanBDWorkTimes:
                    break;
                case SystemMonitorType.ScanBDHybridTemperature:
                    break;
                case SystemMonitorType.ScanBDBrightnessAdjust:
                    break;
                default:
                    break;
            }

            return one;
        }

        MonitorExCardErrorMonitorItem CreateMonitorExCardMonitotItem(MonitorItem item, ScanBDReadAddressInfo address)
        {
            MonitorExCardErrorMonitorItem one = null;

            switch (item.MonitorType)
            {
                case SystemMonitorType.ExCardMinut:
                    break;
                case SystemMonitorType.ExCardTemperatureDriveU1:
                    break;
                case SystemMonitorType.ExCardTemperatureDriveU2:
                    break;
                case SystemMonitorType.ExCardTemperatureAmbient:
                    break;
                case SystemMonitorType.ExCardTemperatureOptoCoupler:
                    break;
                case SystemMonitorType.ExCardBrightness:
                    break;
                case SystemMonitorType.ExCardDimmingValue:
                    break;
                case SystemMonitorType.ExCardContrast:
                    break;
                case SystemMonitorType.ExCardBrightnessState:
                    break;
                default:
                    break;
            }

            return one;
        }

        SmartModelErrorMonitorItem CreateSmartModelErrorItem(MonitorItem item)
        {
            SmartModelErrorMonitorItem one = null;

            switch (item.MonitorType)
            {
                case SystemMonitorType.ModuleInputVoltage:
                    break;
                case SystemMonitorType.ModuleWorkStates:
                    break;
                case SystemMonitorType.ModuleTemperature:
                    break;
                default:
                    break;
            }

            return one;
        }
    }

    /// <summary>
    /// Pairs one sender address with its typed error items keyed by monitor type, the shape that
    /// CreateErrorMonitorItem's results would fill.
    /// </summary>
    class SenderAlarmErrorItems
    {
        public Dictionary<SystemMonitorType, SenderErrorMonitorItem> ErrorMonitorTable { get; set; }

        public SenderAddress Address { get; set; }

    }
}
