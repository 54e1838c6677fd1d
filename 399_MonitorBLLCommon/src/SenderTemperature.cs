/*
 * Sending-card temperature item. An Error rule compares the value against false, and the Normal
 * rules describe a band above -20 and below 80. For example, 25 falls inside the band and 85 does
 * not.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 发送卡温度
    /// </summary>
    public class SenderTemperature : MonitorItem
    {
        public SenderTemperature()
            : base(SystemMonitorType.SenderTemperature)
        {
        }

        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = -20f, Level = AlarmConfig.AlarmLevel.Normal)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.LessSitu, IsUsedDedineRule = true, DefineValue = 80f, Level = AlarmConfig.AlarmLevel.Normal)]
        public TemperatureValue Value { get; set; }
    }
}
