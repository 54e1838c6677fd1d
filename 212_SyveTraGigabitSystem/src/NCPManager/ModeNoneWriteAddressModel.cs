namespace SyveTra.GigabitSystem.NCPManager
{
    /// <summary>
    /// 模组无操作模式下的内存地址实体类
    /// </summary>
    public class ModeNoneWriteAddressModel
    {
        /// <summary>
        /// 模组无操作模式下的内存地址描述
        /// </summary>
        public string addrDescription { get; set; }
        /// <summary>
        /// 是否是连续内存
        /// </summary>
        public bool isSeriesAddress { get { return this.addrLong <= 1 ? false : true; } }
        /// <summary>
        /// 起始地址
        /// </summary>
        public uint startAddr { get; set; }
        /// <summary>
        /// 结束地址
        /// </summary>
        public uint endAddr { get; set; }
        /// <summary>
        /// 地址长度
        /// </summary>
        public int addrLong { get { return (endAddr == 0 ? 1 : (int)(endAddr - startAddr + 1)); } }
    }
}
