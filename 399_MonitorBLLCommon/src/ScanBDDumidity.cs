/*
 * Receiving-card humidity item whose only rule is an Error comparison of the value against false,
 * with no numeric humidity band.
 */
namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接受卡湿度
    /// </summary>
    public class ScanBDDumidity : MonitorItem
    {
        public ScanBDDumidity() : base(SystemMonitorType.ScanBDHumidity)
        {
        }

        [Monitor.Rule.RuleProperty(OP = Monitor.Rule.Operator.EqualsSitu, IsUsedDedineRule = true, DefineValue = false, Level = AlarmConfig.AlarmLevel.Error)]
        public HumidityValue Value { get; set; }
    }
}
