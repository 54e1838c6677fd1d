/*
 * Receiving-card temperature item. An Error rule compares the value against false, and a Warning
 * rule fires above 60. No lower bound is given, so a reading such as -30 matches no threshold.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接受卡温度
    /// </summary>
    public class ScanBDTemperature : MonitorItem
    {
        public ScanBDTemperature()
            : base(SystemMonitorType.ScanBDTemperature)
        {
        }

        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.GreaterSitu, IsUsedDedineRule = true, DefineValue = 60f, Level = AlarmConfig.AlarmLevel.Warning)]
        public TemperatureValue Value { get; set; }
    }
}
