namespace LibUsbDotNet.DeviceNotify
{
    /// <summary>
    /// Stand-in for the USB library's plug and unplug notifier, a device: this host has no USB
    /// controller attached, so the notifier it opens never reports anything.
    /// </summary>
    public static class DeviceNotifier
    {
        public static IDeviceNotifier OpenDeviceNotifier()
        {
            return new HostDeviceNotifier();
        }

        private sealed class HostDeviceNotifier : IDeviceNotifier
        {
            public event System.EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
        }
    }
}
