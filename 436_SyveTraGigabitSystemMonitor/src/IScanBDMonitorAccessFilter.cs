using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 监控读取过滤: which cards are read, by the senders' port links.
    /// </summary>
    interface IScanBDMonitorAccessFilter
    {
        bool IsReadMonitor(ScanBDReadRegionAddress readaddress);

        bool UpDataMonitorReadInfo(FilterMonitorReadResultInfo result);

        void UpDateLinks(Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> PortLinks);
    }
}
