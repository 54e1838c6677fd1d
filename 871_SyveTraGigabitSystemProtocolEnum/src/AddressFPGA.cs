namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// FPGA寄存器地址（高16位）
    /// </summary>
    public enum AddressFPGA : ushort
    {
        /// <summary>
        /// 写芯片（IC）配置数据的寄存器组
        /// </summary>
        /// <remarks>PLACEHOLDER: the tree gives no address for it; numbered apart (0x1700).</remarks>
        REG_FPGA_WR_ICCONFIG_DATA_OFFSET = 0x1700,
    }
}
