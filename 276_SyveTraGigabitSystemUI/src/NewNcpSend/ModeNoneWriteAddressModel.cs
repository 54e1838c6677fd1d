/*
 * Holds an address range to write and a packet to send to one address. Both lengths are worked out
 * again on every read rather than stored, so they always follow the current field values.
 */
namespace SyveTra.GigabitSystem.UI.NewNcpSend
{
    public class ModeNoneWriteAddressModel
    {
        /// <summary>
        /// 地址描述
        /// </summary>
        public string addrDescription { get; set; }
        /// <summary>
        /// 是否是地址区段
        /// </summary>
        public bool isSeriesAddress
        {
            get
            {
                return this.addrLong > 1;
            }
        }
        /// <summary>
        /// 地址起始地址
        /// </summary>
        public uint startAddr { get; set; }
        /// <summary>
        /// 地址终止地址
        /// </summary>
        public uint endAddr { get; set; }
        /// <summary>
        /// 地址长度
        /// </summary>
        public int addrLong
        {
            get
            {
                // An end address of 0 marks a single address, so the length falls back to 1.
                if (this.endAddr != 0)
                {
                    // The range is inclusive: start 0x10 and end 0x13 give 3 + 1 = 4 addresses, so
                    // isSeriesAddress is true.
                    return (int)(this.endAddr - this.startAddr) + 1;
                }
                else
                {
                    return 1;
                }
            }
        }
    }
    /// <summary>
    /// 发包类
    /// </summary>
    public class ModeSendPackageModel
    {
        /// <summary>
        /// 包的发送地址
        /// </summary>
        public uint sendAddr { get; set; }
        /// <summary>
        /// 数据长度
        /// </summary>
        public int dataLen
        {
            get
            {
                // A null payload counts as length 0 instead of throwing.
                return this.date == null ? 0 : this.date.Length;
            }
        }
        /// <summary>
        /// 发送的数据
        /// </summary>
        public byte[] date { get; set; }

    }
}
