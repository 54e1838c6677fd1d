namespace Monitor.HWAccesser.Common.SmartBright
{
    /// <summary>
    /// 智能亮度调节方式
    /// </summary>
    public enum SmartBrightAdjustType
    {
        /// <summary>
        /// 固定亮度
        /// </summary>
        FixBright = 0,

        /// <summary>
        /// 自动亮度
        /// </summary>
        AutoBright = 1,

        //背光视频模组亮度调节方式
        OpticalFailureBright = 5,
        // Names the monitor smart-brightness services (398) use: the normal (fixed, by brightness level) and the automatic schedule.
        正常 = FixBright,
        ByBrightnessLevel = FixBright,
        自动亮度 = AutoBright,
    }
}
