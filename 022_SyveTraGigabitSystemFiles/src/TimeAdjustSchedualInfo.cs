namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 一条定时调节计划（TimeAdjustSchedualConfigFile中的一项）
    /// </summary>
    public class TimeAdjustSchedualInfo
    {
        /// <summary>
        /// 计划序号，文件中写作"Schedual"加8位十六进制
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 到期日期
        /// </summary>
        public string ExpireDate { get; set; }

        /// <summary>
        /// 单模组时间调节值
        /// </summary>
        public ushort ModuleTimeAdjust { get; set; }

        /// <summary>
        /// 偶数扫描参数（120字节）
        /// </summary>
        public byte[] EvenScanParam { get; set; } = new byte[120];

        /// <summary>
        /// 奇数扫描参数（120字节）
        /// </summary>
        public byte[] OddScanParam { get; set; } = new byte[120];

        public ushort Reserved { get; set; }
    }
}
