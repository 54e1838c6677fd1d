namespace Monitor.BLL.Common
{
    /// <summary>
    /// 策略动作类型
    /// </summary>
    public enum StrategyActionType
    {
        /// <summary>
        /// The action type tells which parameter subclass to expect; order sets the numbers.
        /// </summary>
        AdjustBrightness,
        PowerManagement,
        // The monitoring views' (414) name.
        Power = PowerManagement,
    }
}
