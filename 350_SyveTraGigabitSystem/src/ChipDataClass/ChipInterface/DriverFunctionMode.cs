namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 驱动功能（扫描板属性 DriverFucntion 的取值）
    /// </summary>
    public enum DriverFunctionMode : byte
    {
        /// <summary>
        /// 开启驱动间消隐（含离线抖动开关）：连线驱动模式 0x03 加驱动内消隐位 0x20，
        /// the value the chips with inter-driver deghosting write (e.g. FM6555: 32 | 3)
        /// </summary>
        EnableInterDeghostWithSwOffLineShock = 0x23,

        /// <summary>
        /// 四位地址译码 (used by the CFD8385 part, 324). No code for it was found in the tree,
        /// so it takes a bit no chip in the tree sets.
        /// </summary>
        四位地址译码 = 0x80,
        // Name the ICND2165 chip part (311) uses for its driver function 0x23 (its info's DriverFunction; 74HC138 output with the expansion driver IC).
        HC138QoutExpendDriverIC = EnableInterDeghostWithSwOffLineShock,
    }
}
