namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 灰度时钟倍频表的一行: the GCLK multiple R and the PLL factors P, M and N that give it
    /// (R = P / (M * N)), as the chip pages list them and write P, M, N to the scan board's
    /// GclkFreqP, GclkFreqM and GclkFreqN.
    /// </summary>
    public class PMNRStruct
    {
        public float R { get; set; }

        public byte P { get; set; }

        public byte M { get; set; }

        public byte N { get; set; }
    }
}
