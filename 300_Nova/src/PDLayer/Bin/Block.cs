namespace PDLayer.Bin
{
    /// <summary>
    /// Carries fields for both formats: RegisterAddr for RCCB files, TagAddr and OffsetAddr for TLV
    /// files; SleepTime and OverTime are written as 16 bits.
    /// </summary>
    public class Block
    {
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public uint RegisterAddr { get; set; }
        /// <summary>
        /// 块间隔时间
        /// </summary>
        public int SleepTime { get; set; }
        /// <summary>
        /// 超时时间
        /// </summary>
        public int OverTime { get; set; }
        /// <summary>
        /// 块发送完毕以后的超时时间
        /// </summary>
        public int AfterOverTime { get; set; }
        /// <summary>
        /// 实际数据
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// 写活动地址的主地址
        /// </summary>
        public uint TagAddr { get; set; }
        /// <summary>
        /// 是否有偏移地址，没偏移地址就是只写主地址
        /// </summary>
        public bool HaveOffset { get; set; } = false;
        /// <summary>
        /// 偏移地址
        /// </summary>
        public int OffsetAddr { get; set; } = -1;
    }
}
