namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Driver chips that the FM6356 scanner config data (017) tests a module's chip against. The
    /// tree gives no code for MBI5352, so it is numbered apart (0x1D80 block).
    /// </summary>
    public enum DriverChipType
    {
        MBI5352 = 0x1D81,
    }
}
