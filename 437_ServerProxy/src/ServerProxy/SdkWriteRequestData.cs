namespace ServerProxy
{
    /// <summary>
    /// One write request to a device behind the server: where to write (COM, sender, port, connect
    /// index, address), the bytes and their length, how long to wait, and after the request the result.
    /// </summary>
    public class SdkWriteRequestData
    {
        public DeviceType Device { get; set; }

        public uint Address { get; set; }

        public byte[] WriteData { get; set; }

        public int WriteLength { get; set; }

        public string COM { get; set; }

        public int SenderIndex { get; set; }

        public int PortIndex { get; set; }

        public int ConnextIndex { get; set; }

        public int MaxWaitTime { get; set; }

        public RequestResult Result { get; set; }
    }
}
