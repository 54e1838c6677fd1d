namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// GCLK倍频表的一行 (written for the build: the tree does not hold it; the capability pages of
    /// 130, 139 and others list their PLL settings with it): the ratio R that the P, M and N
    /// register values give. The pages compare a found row with null, so it is a class.
    /// </summary>
    public class PMNRStruct
    {
        public float R { get; set; }

        public byte P { get; set; }

        public byte M { get; set; }

        public byte N { get; set; }
    }
}
