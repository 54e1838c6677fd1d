namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 传输参数 (written for the build): the command type and its text content.
    /// </summary>
    public class TransferParams
    {
        public TransferType TranType { get; set; }

        public string Content { get; set; }
    }
}
