namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 驱动功能位（扫描板属性 DriverFucntion）。The two masks together give 35 (0x23), the
    /// driver function that ChipICN2065Info and the auto-set defaults give; their split into
    /// 0x20 and 0x03 is a placeholder (the tree gives no bit table).
    /// </summary>
    [System.Flags]
    public enum LEDDriverFunctionMask : byte
    {
        SUPPORT_ONE_LINE_DETECT = 0x03,
        SUPPORT_OPEN_SHORT_DETECT = 0x20,
    }
}
