namespace LCT.Common
{
    /// <summary>
    /// The reconfiguration requests a chip can be sent.
    /// </summary>
    public enum Reconfig
    {
        请求发送显示参数,
        请求发送黑场参数,
        请求发送寄存器配置参数
    }
}
