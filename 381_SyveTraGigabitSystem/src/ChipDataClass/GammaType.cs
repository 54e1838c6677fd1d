namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Gamma值中表示保留板上现有表的两个取值 (written for the build: the ICND1065 scanner config (381) compares
    /// the board's gamma value with them; the other chip configs keep the board's tables for the values 255
    /// and 254, so the linear and the custom 6-bit table take those two: placeholders).
    /// </summary>
    public enum GammaType
    {
        GammaType_Linear = 255,
        GammaType_custom_6bit = 254,
    }
}
