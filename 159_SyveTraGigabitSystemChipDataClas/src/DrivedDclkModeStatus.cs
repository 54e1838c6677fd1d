namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 普通驱动IC使用的时钟方式(参数表493)
    /// </summary>
    public enum DrivedDclkModeStatus : byte
    {
        /// <summary>
        /// 反相. PLACEHOLDER: the tree gives no code; the other chips write 0 or 1 here
        /// </summary>
        Inverter = 1,
    }
}
