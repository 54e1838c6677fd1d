namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 连续驱动IC使用的时钟方式
    /// </summary>
    public enum DrivedDclkModeContinuationStatus : byte
    {
        /// <summary>
        /// 连续方式0 (0 after the name; the SM16380SH auto-set writes 1 for its continuous mode)
        /// </summary>
        Continuation0 = 0,
    }
}
