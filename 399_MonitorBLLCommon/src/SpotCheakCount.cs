namespace Monitor.BLL.Common
{
    /// <summary>
    /// 点检统计: the failed points of a scan board or module by colour, their total and the pixels
    /// checked (0 where unknown, as for a module).
    /// </summary>
    public class SpotCheakCount
    {
        public int RedErrorCount { get; set; }

        public int VRedErrorCount { get; set; }

        public int GreenErrorCount { get; set; }

        public int BlueErrorCount { get; set; }

        public int TotalErrorPointCount { get; set; }

        public int PixelCount { get; set; }
    }
}
