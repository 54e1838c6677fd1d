using System;

namespace LibUsbDotNet.DeviceNotify
{
    /// <summary>
    /// Stand-in for the USB library's notifier interface.
    /// </summary>
    public interface IDeviceNotifier
    {
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
    }
}
