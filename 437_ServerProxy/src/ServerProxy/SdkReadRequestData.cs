namespace ServerProxy
{
    /// <summary>
    /// One read request to a device behind the server: where to read (COM, sender, port, connect
    /// index, address, length), how long to wait, and after the request the result and the bytes read.
    /// </summary>
    public class SdkReadRequestData
    {
        public DeviceType Device { get; set; }

        public uint Address { get; set; }

        public int ReadLength { get; set; }

        public string COM { get; set; }

        public int SenderIndex { get; set; }

        public int PortIndex { get; set; }

        public int ConnextIndex { get; set; }

        public int MaxWaitTime { get; set; }

        public RequestResult Result { get; set; }

        public byte[] ReadData { get; set; }

        /// <summary>
        /// The reply package a synchronous read got (ReadDataSynchronize), for its parsers.
        /// </summary>
        public Nova.Message.Common.PackageRequestReadData BasePackage { get; set; }
    }
}
