using System.Collections.Generic;

namespace LibUsbDotNet.Main
{
    /// <summary>
    /// Stand-in for the USB library's registry entry of one attached device, a device.
    /// </summary>
    public abstract class UsbRegistry
    {
        public abstract UsbDevice Device { get; }

        public abstract IDictionary<string, object> DeviceProperties { get; }

        public abstract bool IsAlive { get; }
    }
}
