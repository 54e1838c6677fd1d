namespace SyveTra.GigabitSystem.HardwareFiles
{
    /// <summary>
    /// 驱动芯片编号 (written for the build: the tree does not hold it; its only users are the
    /// SM16169SH chip classes, which build their ChipType from it): the SM16169SH's code, 323, as
    /// ChipType.Chip_SM16169SH gives it.
    /// </summary>
    public static class DriverChip
    {
        public const int SM16169_SH = 323;
    }
}
