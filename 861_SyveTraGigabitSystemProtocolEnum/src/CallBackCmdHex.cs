namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// Register addresses (group address in the high word) that the CX5721 page (084) writes with
    /// its synchronous broadcast: the chip's special register group (0x1B000000, as its siblings),
    /// the bad-point enable (0x020001A9, as 625's SetBadPointEnToHW) and the bad-point trigger
    /// (0x0100009E, as the other chip pages). The tree gives no address for the chip group, the
    /// display-enable group and the point test configuration: those are placeholders (0x3700 block).
    /// </summary>
    public enum CallBackCmdHex : uint
    {
        ChipSpecialGroup = 0x1B000000,
        SetBadPointEn = 0x020001A9,
        SetBadPoint = 0x0100009E,
        ChipGroup = 0x3720,
        ChipDisplayEnableGroup = 0x3721,
        PointTestConfig = 0x3722,
    }
}
