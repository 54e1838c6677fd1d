namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 灰度时钟倍频表的一行：倍频比 R 与选出它的 P、M、N 寄存器值（R = P / (M * N)）。
    /// A class, as the chip cores look rows up with FirstOrDefault and test the result for null.
    /// </summary>
    public class PMNRStruct
    {
        public float R { get; set; }
        public byte P { get; set; }
        public byte M { get; set; }
        public byte N { get; set; }
    }
}
