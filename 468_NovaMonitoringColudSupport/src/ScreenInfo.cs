namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 屏体信息 (written for the build): one screen as the monitoring reader sees it on a port.
    /// </summary>
    public class ScreenInfo
    {
        public string LedSN { get; set; }

        public string Commport { get; set; }

        public int LedIndexOfCom { get; set; }

        public int LedWidth { get; set; }

        public int LedHeight { get; set; }

        public int PointCount { get; set; }

        public bool IsSupportPointDetect { get; set; }

        public int SenderCardCount { get; set; }

        public int ScannerCardCount { get; set; }

        public int MonitorCardCount { get; set; }
    }
}
