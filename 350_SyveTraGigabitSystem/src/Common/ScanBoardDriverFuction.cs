namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板参数中的驱动功能（ScanBoardProperty.DriverFucntion）按芯片取的值
    /// </summary>
    public enum ScanBoardDriverFuction : byte
    {
        /// <summary>
        /// HX8932：0x40，与该芯片自动设置默认参数写入的 DriverFucntion 相同
        /// </summary>
        HX8932 = 0x40,
    }
}
