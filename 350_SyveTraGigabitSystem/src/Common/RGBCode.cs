namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 串行RGB码：the code byte of a serial module's colour order that the auto-set pages write into
    /// SerialRGBCode. HighBlue1LowGreen3LowRed6 is the 0x06 that the sibling chips' pages (033, 311,
    /// 349, 363) write there as a literal.
    /// </summary>
    public enum RGBCode : byte
    {
        HighBlue1LowGreen3LowRed6 = 0x06,
    }
}
