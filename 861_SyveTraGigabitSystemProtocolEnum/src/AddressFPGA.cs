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
        /// <remarks>0x1B00: the FM7239 decode page (070) writes the same data to 0x1B00 in its other copy.</remarks>
        REG_FPGA_WR_ICCONFIG_DATA_OFFSET = 0x1B00,
    }
}
