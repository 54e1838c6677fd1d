using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控系统的配置(ConstValue.MONITOR_CONFIG_FILE, JSON): 刷新方式和周期, 读取失败重试次数,
    /// 所有屏统一的配置或每个屏各自的配置. MonitorPeriod's default is a PLACEHOLDER.
    /// </summary>
    public class MonitorSysData : ICloneable
    {
        /// <summary>是否周期刷新</summary>
        public bool IsCycleMonitor { get; set; } = true;

        /// <summary>刷新周期(毫秒), PLACEHOLDER default</summary>
        public int MonitorPeriod { get; set; } = 60000;

        /// <summary>读取失败的重试次数</summary>
        public int RetryReadTimes { get; set; }

        /// <summary>所有屏使用同一个配置(SameMonitorSysData)</summary>
        public bool IsConfigInfoSame { get; set; } = true;

        public OneDisplayMonitorSysData SameMonitorSysData { get; set; } = new OneDisplayMonitorSysData();

        /// <summary>每个屏的配置, 按屏索引</summary>
        public List<OneDisplayMonitorSysData> AllDisplayMonitorSysDataList { get; set; } = new List<OneDisplayMonitorSysData>();

        public object Clone()
        {
            MonitorSysData data = (MonitorSysData)MemberwiseClone();
            data.SameMonitorSysData = SameMonitorSysData == null ? null : (OneDisplayMonitorSysData)SameMonitorSysData.Clone();
            data.AllDisplayMonitorSysDataList = AllDisplayMonitorSysDataList == null ? null
                : AllDisplayMonitorSysDataList.ConvertAll(d => d == null ? null : (OneDisplayMonitorSysData)d.Clone());
            return data;
        }
    }
}
