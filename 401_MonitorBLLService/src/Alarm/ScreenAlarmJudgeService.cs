/*
 * Applies one screen's alarm config to monitor data in place. For each monitor type found in the
 * data it looks up the matching AlarmParameter. When that type's alarms are enabled, every item is
 * tested against each threshold level's rules, and the matched level is written into the item's
 * AlarmState. The Judge methods return the same object they received. A ReaderWriterLock lets
 * UpDateAlarmConfig swap the config while other threads read it, and either side waits at most 100
 * ms for the lock.
 */
using System.Collections.Generic;
using System.Linq;
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.Ioc;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.BLL.Service.Alarm
{
    class ScreenAlarmJudgeService
    {
        AlarmConfig _alarmConfig = null;
        ILogService _log = null;
        /// <summary>
        /// On a 100 ms timeout, the Acquire call throws ApplicationException before the try block
        /// is entered, so no release runs and the exception reaches the caller.
        /// </summary>
        System.Threading.ReaderWriterLock _readWriteLocker = new System.Threading.ReaderWriterLock();

        public  ScreenAlarmJudgeService(AlarmConfig config)
        {
            _alarmConfig = config;
            _log = Ioc.Ioc.Get<LogFactory>().CreateLog("Alarm");
        }

        /// <summary>
        /// Only swaps the config reference under the writer lock. It returns true whenever the lock
        /// is obtained.
        /// </summary>
        public bool UpDateAlarmConfig(AlarmConfig config)
        {
            _readWriteLocker.AcquireWriterLock(100);
            try
            {
                _alarmConfig = config;
            }
            finally
            {
                _readWriteLocker.ReleaseWriterLock();
            }
            return true;
        }


        public ScreenScanBDMonitor JudgeScanBDMonitorData(ScreenScanBDMonitor sdata)
        {
            if(sdata!= null)
            {
                // Each key names a monitor type, and its single item is wrapped in a one-element
                // list for judging.
                if(sdata.ScanBDMonitorTables != null && sdata.ScanBDMonitorTables.Count>0 && sdata.ScanBDMonitorTables.Count > 0)
                {
                    foreach (var item in sdata.ScanBDMonitorTables)
                    {
                        DoJudgeMonitor(item.Key, new List<MonitorItem>() { item.Value });
                    }                    
                }
                if (sdata.SmartModelMonitorTables != null && sdata.SmartModelMonitorTables.Count > 0)
                {
                    foreach (var item in sdata.SmartModelMonitorTables)
                    {
                       // Each value holds several items, converted with "as" and judged against
                       // the same monitor type's parameters.
                       DoJudgeMonitor(item.Key, item.Value.Select(a => a as MonitorItem ).ToList());
                    }  
                }
                
            }
            return sdata;
        }

        public ScreenSenderMonitor JudgeSenderMonitorData(ScreenSenderMonitor sdata)
        {
            if(sdata!=null)
            {
                if(sdata.SenderMonitorTables != null && sdata.SenderMonitorTables.Count > 0)
                {
                    foreach (var item in sdata.SenderMonitorTables)
                    {
                        DoJudgeMonitor(item.Key, new List<MonitorItem>() { item.Value });
                    }
                }
            }
            return sdata;
        }

        /// <summary>
        /// Fans out to every scan board and sender monitor in the screen data, changing their items
        /// in place.
        /// </summary>
        public ScreenMonitorData JudgeScreenMonitorData(ScreenMonitorData mdata)
        {
            if(mdata != null)
            {
                if(mdata.ScanBDMonitors != null && mdata.ScanBDMonitors.Count > 0)
                {
                    foreach( var item in mdata.ScanBDMonitors)
                    {
                        JudgeScanBDMonitorData(item);
                    }
                }
                if (mdata.SenderMointors != null && mdata.SenderMointors.Count > 0)
                {
                    foreach (var item in mdata.SenderMointors)
                    {
                        JudgeSenderMonitorData(item);
                    }
                }
            } 
            return mdata;
        }

        /// <summary>
        /// Returns the list it was given. Items stay unjudged when the type has no parameter, when
        /// alarms are disabled for that type, or when the list is empty.
        /// </summary>
        private List<MonitorItem> DoJudgeMonitor(SystemMonitorType type, List<MonitorItem> items)
        {
            var para = GetAlarmParameter(type);
            if (para != null)
            {
                if (para.AlarmEnable)
                {
                    if (items != null && items.Count > 0)
                    {
                        items.ForEach(item => {
                            MonitorItem monitoritem = item;
                            // The level is written onto the item object itself; the local only
                            // serves as the ref argument.
                            JudgeMonitorItem(ref monitoritem, para.ThresholdTable);
                        });
                    }
                }
            }
            return items;
        }


        /// <summary>
        /// Returns the first parameter whose ReadType equals the type. It returns null when there
        /// is no config, when the parameter list is empty, or when no parameter matches.
        /// </summary>
        private AlarmParameter GetAlarmParameter(SystemMonitorType type)
        {
            _readWriteLocker.AcquireReaderLock(100);
            try
            {
                if (_alarmConfig != null)
                {
                    if (_alarmConfig.AlarmParameters != null && _alarmConfig.AlarmParameters.Count > 0)
                    {
                        return _alarmConfig.AlarmParameters.Where(a => a.ReadType == type).FirstOrDefault();
                    }
                }
            }
            finally
            {
                _readWriteLocker.ReleaseReaderLock();
            }
            return null;
        }

        /// <summary>
        /// Sets the given level on every sender monitor item in the data, creating an AlarmState
        /// where one is missing.
        /// </summary>
        private void SetScreenMonitorDataAlarmLevel(ref ScreenMonitorData data,AlarmLevel leve)
        {
            if(data != null)
            {
                if(data.SenderMointors != null && data.SenderMointors.Count > 0)
                {
                    foreach(var item in data.SenderMointors)
                    {
                        ///置位发送器
                        if(item.SenderMonitorTables != null && item.SenderMonitorTables.Count > 0)
                        {
                            foreach (var target in item.SenderMonitorTables.Values)
                            {
                                if(target.AlarmState != null)
                                {
                                    target.AlarmState.Level = leve;
                                }
                                else
                                {
                                    target.AlarmState = new MonitorItemAlarmState() {Level = leve };
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every threshold entry is tested in the dictionary's enumeration order, and each match
        /// overwrites the level. If entries for levels L1 then L2 both match, the item ends with
        /// L2. When nothing matches, the existing AlarmState is left as it was and is not reset.
        /// </summary>
        private void JudgeMonitorItem(ref MonitorItem item,Dictionary<AlarmLevel,RuleThresholdParameter> ThresholdTable)
        {
            // Logs the item and thresholds on entry and the resulting item on exit, at debug level
            // on the "Alarm" log.
            _log.LogMethodDebug(item, ThresholdTable);
            foreach (var thresholdI in ThresholdTable)
            {
                bool match = item.MonitorItemVerifyRule(thresholdI.Value.Rules);
                if (match)
                {
                    SetMonitorItemAlarmLevel(ref item, thresholdI.Key);
                }
            }
            _log.LogReturnDebug(item);
        }

        /// <summary>
        /// A null item is ignored. Otherwise an AlarmState is created when missing, or its Level is
        /// overwritten.
        /// </summary>
        private void SetMonitorItemAlarmLevel(ref MonitorItem item, AlarmLevel level)
        {
            if(item != null)
            {
                if (item.AlarmState == null)
                {
                    item.AlarmState = new MonitorItemAlarmState() { Level = level };
                }
                else
                {
                    item.AlarmState.Level = level;
                }
            }
        }
    }
}
