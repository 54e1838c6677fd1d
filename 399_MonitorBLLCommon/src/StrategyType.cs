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
        BackPowerStrategy
    }
}
