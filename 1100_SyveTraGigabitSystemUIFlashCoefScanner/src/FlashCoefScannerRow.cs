namespace SyveTra.GigabitSystem.UI.FlashCoefScanner
{
    /// <summary>
    /// Flash 系数检查结果表的一行：一块接收卡上的一个区域（相对屏体的起点和大小）、
    /// 它的系数分类以及有无 / 保存状态。
    /// </summary>
    public class FlashCoefScannerRow
    {
        public int SenderIndex { get; set; }

        public int PortIndex { get; set; }

        public int ScannerIndex { get; set; }

        public int StartX { get; set; }

        public int StartY { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public CoefCategory Category { get; set; }

        public CoefPresence Presence { get; set; }

        public CoefSaveIntegrity SaveIntegrity { get; set; }
    }
}
