namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 扫描板驱动能力等级: the DriverFucntion byte (parameter-table byte 35) a chip declares; the
    /// level is its value, as the chips that write 15 (0x0F) there give it.
    /// </summary>
    public enum ScanDriverCapabilityLevel : byte
    {
        Level15 = 15,
    }
}
