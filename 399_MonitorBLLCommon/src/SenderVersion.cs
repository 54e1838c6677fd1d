/*
 * Sending-card item holding firmware and hardware version strings, with no rule attributes.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 发送卡软件Firmware版本
    /// </summary>
    public class SenderVersion : MonitorItem
    {
        public SenderVersion() : base(SystemMonitorType.SenderHardwareVersion)
        {
        }

        public String FirmwareVersion { get; set; }

        public String HardwareVersion { get; set; }
    }
}
