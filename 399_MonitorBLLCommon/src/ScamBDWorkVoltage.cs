/*
 * Receiving-card voltage item with two sets of rules. There are three Error rules, all marked And:
 * a comparison against false, below 3.4, and above 5.5. There are also two Warning rules, below
 * 3.8 and above 3.4. For example, 3.6 volts meets both Warning thresholds and neither Error
 * threshold.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接受卡电压
    /// </summary>
    public class ScamBDWorkVoltage : MonitorItem
    {
        public ScamBDWorkVoltage() : base(SystemMonitorType.ScanBDVoltage)
        {
        }

        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error,RulesOperator = Rule.RulesOperator.And)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 3.4f, Level = AlarmConfig.AlarmLevel.Error, RulesOperator = Rule.RulesOperator.And)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = 5.5f, Level =AlarmConfig.AlarmLevel.Error, RulesOperator = Rule.RulesOperator.And)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 3.8f, Level = AlarmConfig.AlarmLevel.Warning)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = 3.4f, Level = AlarmConfig.AlarmLevel.Warning)]
        public VoltageValue Value { get; set; }
    }
}
