using System.Collections.ObjectModel;

namespace LibUsbDotNet.Info
{
    /// <summary>
    /// Stand-in for the USB library's description of one device configuration.
    /// </summary>
    public abstract class UsbConfigInfo
    {
        public abstract ReadOnlyCollection<UsbInterfaceInfo> InterfaceInfoList { get; }
    }
}
