using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.LEDConfigAccessor
{
    /// <summary>
    /// 智能模组的驱动芯片类型（与模组属性的 DriverChipType 比较）
    /// </summary>
    public static class SmartModuleType
    {
        /// <summary>
        /// 奉玉 FY6204A（DE直通扫描方式）。
        /// PLACEHOLDER code: the tree gives no hardware code for this chip; 0x1F00 lies apart from
        /// every chip code the tree names, so it matches no other chip.
        /// </summary>
        public static readonly ChipType FY6204A = new ChipType(0x1F00);
    }
}
