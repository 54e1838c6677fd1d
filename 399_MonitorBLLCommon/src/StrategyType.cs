namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略类别
    /// </summary>
    public enum StrategyType
    {
        /// <summary>
        /// 温度策略
        /// </summary>
        TemperatureStrategy,
        /// <summary>
        /// 亮度策略
        /// </summary>
        LightStrategy,
        /// <summary>
        /// 烟雾策略
        /// </summary>
        SmokeStrategy,
        /// <summary>
        /// 后备电源策略
        /// </summary>
        BackPowerStrategy,
        // The monitoring views' (414) names; the timer switches have no code in the tree (0x4E00 block).
        Brigntness = LightStrategy,
        TimingSwitch = 0x4E14,
        TimersSwitch = 0x4E15,
    }
}
