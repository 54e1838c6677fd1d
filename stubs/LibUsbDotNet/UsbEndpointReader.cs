using System;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// Stand-in for the USB library's read endpoint, a device: the calls the program makes.
    /// </summary>
    public abstract class UsbEndpointReader : IDisposable
    {
        public abstract bool DataReceivedEnabled { get; set; }

        public abstract ErrorCode Read(byte[] buffer, int timeout, out int transferLength);

        public abstract bool Reset();

        public abstract void Dispose();
    }
}
