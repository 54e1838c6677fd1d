namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 智能模式（扫描卡配置 GetSmartMode 的返回值）。
    /// The tree gives no codes: StartSmart01 takes 0x01 from its name; New14Bit takes the next free
    /// code, 0x02 (placeholder).
    /// </summary>
    public enum GigabitSmartModes : byte
    {
        /// <summary>
        /// 开启智能模式
        /// </summary>
        StartSmart01 = 0x01,

        /// <summary>
        /// 非智能模式，新14位 (placeholder code)
        /// </summary>
        New14Bit = 0x02,
    }
}
