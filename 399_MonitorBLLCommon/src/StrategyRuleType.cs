namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略规则类型
    /// </summary>
    public enum StrategyRuleType
    {
        /// <summary>
        /// Each value here needs its own case in CreateStrategyRule, otherwise that method returns
        /// null for it.
        /// </summary>
        TemperatureAve,TemperatureMax,Smoke,BackPower
    }
}
