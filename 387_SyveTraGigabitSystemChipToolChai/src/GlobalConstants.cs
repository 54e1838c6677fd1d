namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary>
    /// 工具链常量 (written for the build: the tree does not hold this class). LCT_TYPE_CHIP_ML is
    /// the ScanBoardProperty.DriverFucntion bit that marks a board driven by a tool-chain chip; the
    /// tree gives no value, so it is the top bit, apart from the low bits the chip parts set
    /// (placeholder).
    /// </summary>
    internal static class GlobalConstants
    {
        public const byte LCT_TYPE_CHIP_ML = 0x80;
    }
}
