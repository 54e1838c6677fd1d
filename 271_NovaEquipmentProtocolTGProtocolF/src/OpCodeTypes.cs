using Nova.IO.Port;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    /// <summary>
    /// Operation code that marks a packet as a read (0x00) or a write (0x01).
    /// </summary>
    public enum OpCodeTypes
    {
        /// <summary>
        /// 读取
        /// </summary>
        read = 0x00,
        /// <summary>
        /// 写入
        /// </summary>
        write = 0x01,
    }
}
