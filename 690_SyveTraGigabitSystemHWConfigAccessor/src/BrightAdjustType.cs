namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 亮度调节方式 (the number sent to the monitor in "sn~type~text~persistent" and kept in
    /// AdjustTypeNew.txt): 0 关闭亮度调节, 1 时间段调节, 2 亮度自动调节, 3 手动亮度调节,
    /// 4 色温调节, 5 低亮表
    /// </summary>
    public enum BrightAdjustType
    {
        /// <summary>
        /// 关闭亮度调节
        /// </summary>
        None = 0,
        /// <summary>
        /// 时间段调节
        /// </summary>
        SchedualBright = 1,
        /// <summary>
        /// 亮度自动调节
        /// </summary>
        AutoBright = 2,
        AUTO = AutoBright,
        /// <summary>
        /// 手动亮度调节
        /// </summary>
        ManualBright = 3,
        /// <summary>
        /// 色温调节
        /// </summary>
        ClrTempBright = 4,
        /// <summary>
        /// 低亮表
        /// </summary>
        LowBrightTable = 5,
        /// <summary>
        /// Second name of AutoBright (400's brightness config save).
        /// </summary>
        Auto = AutoBright,
    }
}
