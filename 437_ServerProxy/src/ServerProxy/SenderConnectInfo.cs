namespace ServerProxy
{
    /// <summary>
    /// 一张上线或下线的发送卡：所在串口与其在该串口上的序号。
    /// </summary>
    public class SenderConnectInfo
    {
        public string Com { get; set; }

        public int SenderIndex { get; set; }
    }
}
