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
        /// <summary>
        /// 扫描驱动 (the GALVITRA2200 scanner config, 284, writes it). PLACEHOLDER: no code in the tree; the byte the scan board keeps has no room for the 0x2E10 block, so it takes 0x10.
        /// </summary>
        ScanDriver = 0x10,
        // The driver functions the cabinet-tool chip (386) combines into the scan board's driver
        // function byte (a constant cast to byte, so each must fit one). PLACEHOLDER: no code in
        // the tree; distinct bits below 0x10, apart from the codes above.
        通信异常检测 = 0x01,
        CRC校验 = 0x02,
        变刷新频率 = 0x04,
        Gclk2多参考点 = 0x08,
    }
}
