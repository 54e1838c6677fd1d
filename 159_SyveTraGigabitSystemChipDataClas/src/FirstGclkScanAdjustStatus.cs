namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// GCLK扫描调节(参数表458)
    /// </summary>
    public enum FirstGclkScanAdjustStatus : byte
    {
        /// <summary>
        /// 开启: 3, as the SM16318/SM16259/SM16388 auto-set write it (新的加在一起的模组OE调整)
        /// </summary>
        EnableFirstGclkScanAdjust = 3,
    }
}
