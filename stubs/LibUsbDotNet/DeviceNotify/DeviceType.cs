namespace LibUsbDotNet.DeviceNotify
{
    /// <summary>
    /// Stand-in for the USB library's kind of device a notice is about.
    /// </summary>
    public enum DeviceType
    {
        DeviceInterface = 5
    }
}
