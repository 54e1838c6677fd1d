namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片组号。A chip group is numbered by the code of its lead chip: the SM16380SH group (289) is
    /// 326 (ChipType.Chip_SM16380SH), the id its auto-set asks the group strategies for.
    /// </summary>
    public enum EdChipGroupType
    {
        ChipSM16380SH = 326,
    }
}
