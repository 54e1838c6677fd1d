using System.Collections.ObjectModel;

namespace LibUsbDotNet.Info
{
    /// <summary>
    /// Stand-in for the USB library's description of one interface.
    /// </summary>
    public abstract class UsbInterfaceInfo
    {
        public abstract ReadOnlyCollection<UsbEndpointInfo> EndpointInfoList { get; }
    }
}
