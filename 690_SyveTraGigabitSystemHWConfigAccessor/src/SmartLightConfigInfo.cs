namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 一个屏体的亮度配置 (exchanged with the monitor as JSON)
    /// </summary>
    public class SmartLightConfigInfo
    {
        /// <summary>
        /// 屏体SN
        /// </summary>
        public string ScreenSN { get; set; }

        /// <summary>
        /// 亮度调节方式
        /// </summary>
        public BrightAdjustType AdjustType { get; set; }
    }
}
