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
        /// <summary>
        /// DP3246的驱动功能 (393). PLACEHOLDER: the tree gives no number; it takes the 64 that the DP3246 common-project info (054) reports.
        /// </summary>
        Diver_DP3246 = 64,
    }
}
