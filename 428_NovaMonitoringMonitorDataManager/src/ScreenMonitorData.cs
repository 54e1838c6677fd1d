using System.Collections.Generic;
using SyveTra.GigabitSystem.Monitor;

namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 屏体监控数据 (written for the build): per controller port, the receiving cards' monitoring
    /// data keyed "sender-port-connect" (e.g. "0-1-3").
    /// </summary>
    public class ScreenMonitorData
    {
        public Dictionary<string, Dictionary<string, ScanBDMonitorInfo>> MonitorDataDic { get; } = new Dictionary<string, Dictionary<string, ScanBDMonitorInfo>>();
    }
}
