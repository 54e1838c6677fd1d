namespace SyveTra.GigabitSystem.UI.NewChip.Global
{
    /// <summary>
    /// 高灰刷新与数据独立刷新模式: the 2-bit mode field (register 10, bits 7-6) that the DP3153
    /// capability page writes (its combo index + 2) and the chip's ToArray reads
    /// (0 off; 2 sends the capped refresh count; 1 and 3 send the display refresh rate).
    /// </summary>
    public enum HighGrayIndependentRefreshEnum
    {
        /// <summary>同步模式 (off)</summary>
        Sync = 0,
        /// <summary>低灰异步</summary>
        LowAsyn = 1,
        /// <summary>低灰高刷 (synchronous, capped refresh count)</summary>
        LowSync = 2,
        /// <summary>异步模式 (the display refresh rate the user sets)</summary>
        Asyn = 3,
    }
}
