using System.Collections.Generic;

namespace LibUsbDotNet.Main
{
    /// <summary>
    /// Stand-in for the USB library's list of attached devices.
    /// </summary>
    public class UsbRegistryList : List<UsbRegistry>
    {
    }
}
