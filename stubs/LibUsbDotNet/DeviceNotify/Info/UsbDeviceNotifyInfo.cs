namespace LibUsbDotNet.DeviceNotify.Info
{
    /// <summary>
    /// Stand-in for the USB library's description of the device a notice is about.
    /// </summary>
    public abstract class UsbDeviceNotifyInfo
    {
        public abstract int IdVendor { get; }

        public abstract int IdProduct { get; }
    }
}
