namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动功能设置（扫描板DriverFucntion的位）：灯点开路检测、短路检测、工作检测。
    /// PLACEHOLDER: the tree gives no bit for these flags; they take the three lowest bits.
    /// </summary>
    [System.Flags]
    public enum DriverSetting : byte
    {
        /// <summary>
        /// 灯点开路检测使能
        /// </summary>
        LampOpenCheckEnable = 0x01,

        /// <summary>
        /// 灯点短路检测使能
        /// </summary>
        LampShortCheckEnable = 0x02,

        /// <summary>
        /// 灯点工作检测
        /// </summary>
        LampWorkCheck = 0x04,
    }
}
