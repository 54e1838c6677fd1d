namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip codes the CFD465A plug-in builds its ChipType from; the same code as ChipType.CFD465A (205).
    /// </summary>
    public static class ChipFormulationType
    {
        public const int ChipCFD465A = 0x3240;
    }
}
