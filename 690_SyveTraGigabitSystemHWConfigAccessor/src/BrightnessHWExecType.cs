namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 亮度调节模式
    /// </summary>
    public enum BrightnessHWExecType
    {
        /// <summary>
        ///软件控制模式
        /// </summary>
        SoftWareControl = 0x00,

        /// <summary>
        /// 手动调节硬件控制模式
        /// </summary>
        DisHardWareControl = 0x9c,
        BrightHWExecConfigINI = 0x3655,
        // Names the monitor's smart-brightness config (398) sets: smart adjustment and a set (fixed) brightness;
        // no code for them in the tree (numbered apart, 0x3E00 block).
        Default = 0x3E43,
        SetBright = 0x3E44,
    }
}
