namespace Nova.Data.Resolver
{
    /// <summary>
    /// 报文解析器：在接收缓冲区中找出一个完整报文
    /// </summary>
    public interface IResolver
    {
        /// <summary>
        /// 从 buffer[offset..length) 中找一个完整报文。找到时返回 true，findOffset 为报文起点，
        /// datagramLength 为报文长度（含结束标记）；找不到时返回 false，datagramLength 为剩下未成包的字节数。
        /// </summary>
        bool Resolve(byte[] buffer, int length, int offset, ref int findOffset, ref int datagramLength);
    }
}
