namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 低延时信息：发送卡与接收卡的低延时使能、接收卡是否支持 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ScreenLowDelayInfo
    {
        public bool ScanBoardIsSupportLowDelay { get; set; }

        public bool SenderLowDelayEn { get; set; }

        public bool ScanLowDelayEn { get; set; }
    }
}
