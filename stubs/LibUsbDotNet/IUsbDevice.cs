namespace LibUsbDotNet
{
    /// <summary>
    /// Stand-in for the USB library's whole-device interface, a device: configuration and
    /// interface selection.
    /// </summary>
    public interface IUsbDevice
    {
        bool SetConfiguration(byte config);

        bool ClaimInterface(int interfaceID);

        bool ReleaseInterface(int interfaceID);
    }
}
