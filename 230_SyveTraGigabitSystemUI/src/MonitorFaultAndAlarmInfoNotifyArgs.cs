/*
 * Event data and a delegate for pushing the current monitoring state to listeners. The state
 * covers two string-keyed maps of fault and alarm entries, plus objects naming what was refreshed
 * and what is valid. Every value is stored by reference exactly as passed, and any of them may be
 * null.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class MonitorFaultAndAlarmInfoNotifyArgs : EventArgs
    {
        /// <summary>
        /// Fault entries keyed by a string that the caller builds. This dictionary is separate from
        /// the alarm dictionary below, although both hold MonitorErrData.
        /// </summary>
        private Dictionary<string, MonitorErrData> _faultMonitorInfoDic = null;

        public Dictionary<string, MonitorErrData> FaultMonitorInfo
        {
            get { return _faultMonitorInfoDic; }
        }

        private Dictionary<string, MonitorErrData> _alarmMonitorInfoDic = null;

        public Dictionary<string, MonitorErrData> AlarmMonitorInfo
        {
            get { return _alarmMonitorInfoDic; }
        }

        /// <summary>
        /// This object and the validity object below come from the caller. No null check or copy is
        /// made, so handlers should test for null before using them.
        /// </summary>
        private MonitorAllTypeInfo _refreshTypeInfo = null;

        public MonitorAllTypeInfo RefreshTypeInfo
        {
            get { return _refreshTypeInfo; }
        }

        private MonitorIsValidInfo _monitorValidInfo = null;
        public MonitorIsValidInfo MonitorValidInfo
        {
            get { return _monitorValidInfo; }
        }

        /// <summary>
        /// 当前监视出现的故障信息和报警信息
        /// </summary>
        public MonitorFaultAndAlarmInfoNotifyArgs(Dictionary<string, MonitorErrData> faultMonitorInfoDic,
             Dictionary<string, MonitorErrData> alarmMonitorInfoDic, MonitorAllTypeInfo refreshTypeInfo, MonitorIsValidInfo validInfo)
        {
            // All four references are kept as given. Mutating the dictionaries after the event is
            // raised changes what the handlers see.
            _faultMonitorInfoDic = faultMonitorInfoDic;
            _alarmMonitorInfoDic = alarmMonitorInfoDic;
            _refreshTypeInfo = refreshTypeInfo;
            _monitorValidInfo = validInfo;
        }
    }

    public delegate void MonitorErrNotifyEventHandler(object sender, MonitorFaultAndAlarmInfoNotifyArgs e);
}
