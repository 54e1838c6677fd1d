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
        TemperatureAve,TemperatureMax,Smoke,BackPower,
        // The alarm stages the display converter (411) shows as 0 to 3; no code for them was found,
        // so they are numbered apart.
        FirAlarm = 0x2700, SecAlarm, ThirdAlarm, After,
        // Names the strategy engine (401) uses.
        TemperatureAveValue = TemperatureAve,
        TemperatureMaxValue = TemperatureMax,
        SmokeAlarmValue = Smoke,
        BackPowerValue = BackPower,
        // The monitoring views' (414) rules, no code in the tree (0x4E00 block).
        RcvTemperatureRule = 0x4E10,
        LedTemperatureRule = 0x4E11,
        TimingRule = 0x4E12,
        TimersRule = 0x4E13,
        // The configure views' (413) names: second names of the four rules; And/Or join rules,
        // no code in the tree (0x4F00 block).
        AverageTemperatureName = TemperatureAve,
        HighestTemperatureName = TemperatureMax,
        SmokeWarningNumberName = Smoke,
        BackupPowerNumberName = BackPower,
        And = 0x4F10,
        Or = 0x4F11,
    }
}
