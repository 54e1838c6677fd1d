/*
 * Event arguments that carry a device type together with its ScannerInfo address.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class SelectIndexEventArgs : EventArgs
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceTypes DeviceTypes { get; set; }

        /// <summary>
        /// 设备地址
        /// </summary>
        public ScannerInfo ScannerInfo { get; set; }
    }
}
