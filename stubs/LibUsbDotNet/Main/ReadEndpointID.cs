namespace LibUsbDotNet.Main
{
    /// <summary>
    /// Stand-in for the USB library's read endpoint addresses (direction bit 0x80 set).
    /// </summary>
    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81
    }
}
