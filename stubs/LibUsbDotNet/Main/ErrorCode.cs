namespace LibUsbDotNet.Main
{
    /// <summary>
    /// Stand-in for the USB library's transfer result codes: the ones the program tests.
    /// </summary>
    public enum ErrorCode
    {
        None = 0,
        IoTimedOut = -7
    }
}
