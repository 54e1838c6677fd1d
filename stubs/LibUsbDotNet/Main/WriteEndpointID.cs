namespace LibUsbDotNet.Main
{
    /// <summary>
    /// Stand-in for the USB library's write endpoint addresses.
    /// </summary>
    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01
    }
}
