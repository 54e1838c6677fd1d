namespace Nova.IO.Port
{
    /// <summary>
    /// 拆包器：splits the bytes received on a port into whole packets.
    /// </summary>
    public interface IUnPackager
    {
        /// <summary>
        /// 查找完整的包：from offset on, looks for one whole packet. When one is found, offset is
        /// moved to its start and findLength holds its length.
        /// </summary>
        ParsePackResults GetIntactDatagram(byte[] rawDatagramBuf, ref int offset, int rawDatagramBufLength, object obj, out int findLength);

        /// <summary>
        /// 拆包：builds the packet object from a whole packet found by GetIntactDatagram.
        /// </summary>
        CommPackageBase UnPackage(byte[] rawDatagramBuf, int offset, int datagramLength);
    }
}
