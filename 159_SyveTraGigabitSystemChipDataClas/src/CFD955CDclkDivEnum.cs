namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD955C的DCLK分频(参数表60)
    /// </summary>
    public enum CFD955CDclkDivEnum : byte
    {
        /// <summary>
        /// DCLK 6MHz. PLACEHOLDER: the tree gives no divider code for it
        /// </summary>
        DCLK6MHz = 0,
    }
}
