using System;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    /// <summary>
    /// Stand-in for the USB library's write endpoint, a device: the calls the program makes.
    /// </summary>
    public abstract class UsbEndpointWriter : IDisposable
    {
        public abstract ErrorCode Write(byte[] buffer, int timeout, out int transferLength);

        public abstract bool Abort();

        public abstract bool Reset();

        public abstract void Dispose();
    }
}
