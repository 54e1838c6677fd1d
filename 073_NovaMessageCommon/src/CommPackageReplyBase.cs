namespace Nova.IO.Port
{
    /// <summary>
    /// 回复包基类：a packet received from a device, or a result made by the port itself
    /// (time-out, port not open, terminated) for a request that got no reply.
    /// </summary>
    public class CommPackageReplyBase : CommPackageBase
    {
        public CommPackageReplyBase()
        {
        }

        public CommPackageReplyBase(CommResults result)
            : base(result)
        {
        }

        public CommPackageReplyBase(byte[] rawDatagramBuf, int offset, int datagramLength)
            : base(rawDatagramBuf, offset, datagramLength)
        {
        }
    }
}
