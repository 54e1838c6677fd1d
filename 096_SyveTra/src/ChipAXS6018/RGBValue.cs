namespace SyveTra.GigabitSystem.ChipAXS6018
{
    /// <summary>
    /// 颜色通道号：the token the AXS6018 scanner config's GenerateGammaTable reads as an int
    /// (0 red, 1 green, 2 blue).
    /// </summary>
    public static class RGBValue
    {
        public const int R = 0;
        public const int G = 1;
        public const int B = 2;
    }
}
