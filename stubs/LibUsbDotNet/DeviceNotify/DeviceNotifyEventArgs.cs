using System;
using LibUsbDotNet.DeviceNotify.Info;

namespace LibUsbDotNet.DeviceNotify
{
    /// <summary>
    /// Stand-in for the USB library's plug or unplug notice.
    /// </summary>
    public abstract class DeviceNotifyEventArgs : EventArgs
    {
        public abstract DeviceType DeviceType { get; }

        public abstract UsbDeviceNotifyInfo Device { get; }
    }
}
