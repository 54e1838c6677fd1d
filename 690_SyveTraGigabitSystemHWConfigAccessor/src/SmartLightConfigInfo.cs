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

        /// <summary>
        /// The screen's smart-brightness config as the hardware keeps it, and as the software keeps it
        /// (with the screen's id), set by the monitor (398's SmartBrightConfigHelper).
        /// </summary>
        public SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase DisplayHardcareConfig { get; set; }

        public SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfig DispaySoftWareConfig { get; set; }

        /// <summary>
        /// How the brightness is executed: smart adjustment or a set brightness.
        /// </summary>
        public BrightnessHWExecType HwExecTypeValue { get; set; }
    }
}
