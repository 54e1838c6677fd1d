namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBI6033的GCLK分频选择：GCLKRate的编码。10 MHz除以2^(10-n)：编码0..3为10、5、2.5、1.25 MHz，
    /// 4..7为625、156.25、78.125、39.0625 kHz（UC_Capability_Chip6033.InitGclkClockControl的表）。
    /// </summary>
    public enum EGCLK : byte
    {
        CYCLE_2pon10 = 0,
        CYCLE_2pon9 = 1,
        CYCLE_2pon8 = 2,
        CYCLE_2pon7 = 3,
        CYCLE_2pon6 = 4,
        CYCLE_2pon5 = 5,
        CYCLE_2pon4 = 6,
        CYCLE_2pon3 = 7,
    }
}
