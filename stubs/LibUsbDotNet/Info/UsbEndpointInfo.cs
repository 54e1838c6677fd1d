using LibUsbDotNet.Descriptors;

namespace LibUsbDotNet.Info
{
    /// <summary>
    /// Stand-in for the USB library's description of one endpoint.
    /// </summary>
    public abstract class UsbEndpointInfo
    {
        public abstract UsbEndpointDescriptor Descriptor { get; }
    }
}
