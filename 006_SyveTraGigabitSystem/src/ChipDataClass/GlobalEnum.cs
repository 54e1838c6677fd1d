namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip codes that the MBI6353 register class names. 287 is the code that the chip's own pages
    /// give (UC_Capability_ChipMBI6353: ChipType(287), UC_MBI6353Extend: ChipType(0x11F)).
    /// </summary>
    public static class GlobalEnum
    {
        public static class LcdType
        {
            public const int MBI6353 = 287;
        }
    }
}
