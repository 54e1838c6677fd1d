namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5367寄存器组的位置（FourtyBitProperty下标；第i组地址为0x1B000000 + 8 * i）
    /// </summary>
    public static class R_GROUP_POS
    {
        /// <summary>
        /// 关断检测控制组（0x1B0000C0，第24组：关断检测电压）
        /// </summary>
        public const int SHUTDOWN_DETECT_CTRL = 24;

        /// <summary>
        /// 开路检测控制组（0x1B0000C8，第25组：开路检测电压）
        /// </summary>
        public const int OPEN_DETECT_CTRL = 25;
    }
}
