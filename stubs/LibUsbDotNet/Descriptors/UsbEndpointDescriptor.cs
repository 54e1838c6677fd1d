namespace LibUsbDotNet.Descriptors
{
    /// <summary>
    /// Stand-in for the USB library's endpoint descriptor: address and transfer type.
    /// </summary>
    public abstract class UsbEndpointDescriptor
    {
        public abstract byte EndpointID { get; }

        public abstract byte Attributes { get; }
    }
}
