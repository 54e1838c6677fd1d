namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Driver chips named in the FM6356 part (017); its scanner config data tests a module's chip
    /// against ChipType.Chip_FM6356. The tree gives no code for MBI5352, so it is numbered apart
    /// (0x1D80 block).
    /// </summary>
    public enum DriverChipType
    {
        MBI5352 = 0x1D81,
    }
}
