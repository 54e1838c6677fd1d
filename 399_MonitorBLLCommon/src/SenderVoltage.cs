/*
 * Sending-card voltage item. An Error rule compares the value against false, and the Normal rules
 * describe a band above 2 and below 8 volts. For example, 5 falls inside the band and 9 does not.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 发送卡电压状态
    /// </summary>
    public class SenderVoltage : MonitorItem
    {
        public SenderVoltage() : base(SystemMonitorType.SenderVoltage)
        {
        }


        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = 2f, Level =AlarmConfig.AlarmLevel.Normal)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 8f, Level = AlarmConfig.AlarmLevel.Normal)]
        public VoltageValue Value { get; set; }
    }
}
