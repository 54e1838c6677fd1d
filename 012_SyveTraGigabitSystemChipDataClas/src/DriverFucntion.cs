namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板驱动功能标志（HBS1910 扫描板参数 DriverFucntion 的位）
    /// PLACEHOLDER: the tree gives no bit positions for these flags; the four bits below are
    /// placeholders (the combined value must fit the byte DriverFucntion).
    /// </summary>
    [System.Flags]
    public enum DriverFucntion : byte
    {
        IS_SUPPORT_SMART = 0x01,
        IS_SUPPORT_18_SCANRATE = 0x02,
        IS_SUPPORT_GHOST = 0x04,
        IS_HIGH_PRECISION_LINK = 0x08,
    }
}
