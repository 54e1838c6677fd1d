namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2165寄存器序号（GetMySpecialGroupBytes的下标）：the registers the bad-point removal
    /// sends. Register 16 holds the remove-bad-point enable bit (EnableToRemoveBadPoints, bit 1);
    /// the tree gives no other index for the chip's cross-removal register, so both stand at 16
    /// (placeholder).
    /// </summary>
    public enum RegisterType
    {
        DeleteCross = 16,
        ReceptionCard2Tag = 16,
    }
}
