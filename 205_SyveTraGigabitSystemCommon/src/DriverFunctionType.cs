namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板参数中的驱动功能（ScanBoardProperty.DriverFucntion）
    /// </summary>
    public enum DriverFunctionType
    {
        /// <summary>
        /// 无驱动功能：0 (the AXS6018 scanner config, 096, writes it)
        /// </summary>
        Chip_Function_none = 0,
    }
}
