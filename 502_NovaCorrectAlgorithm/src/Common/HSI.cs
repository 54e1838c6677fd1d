namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 色调、饱和度、亮度 (written for the build): one primary's drive seen as hue (degrees,
    /// relative to the primary's own hue: 0 for red, 120 for green, 240 for blue, so a pure
    /// primary has H = 0), saturation (per mille) and intensity (the mean of the three drives).
    /// </summary>
    public struct HSI
    {
        public int H;
        public int S;
        public int I;
    }
}
