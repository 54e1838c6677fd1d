/*
 * Receiving-card item holding firmware and hardware version strings, with no rule attributes.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接收卡版本
    /// </summary>
    public class ScanBDFirmwareVersion : MonitorItem
    {
        public ScanBDFirmwareVersion() : base(SystemMonitorType.ScanBDVersion)
        {
        }

        public String FirmwareVersion { get; set; }

        public String HardwareVersion { get; set; }

    }
}
