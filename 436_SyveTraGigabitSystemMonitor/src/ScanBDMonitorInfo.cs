using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 接收卡监控信息: the items last read from one card, by item.
    /// </summary>
    public class ScanBDMonitorInfo
    {
        public ScanBDReadAddressInfo RegionInfo { get; set; }

        /// <summary>
        /// The path (source or redundant) the card was last read through.
        /// </summary>
        public ScanBDReadRegionAddress ReadRegionInfo { get; set; }

        public MonitorReadResult ReadResult { get; set; }

        public Dictionary<ScanBDReadTypes, ScanBDMonitorItemBase> Monitors { get; set; } = new Dictionary<ScanBDReadTypes, ScanBDMonitorItemBase>();
    }
}
