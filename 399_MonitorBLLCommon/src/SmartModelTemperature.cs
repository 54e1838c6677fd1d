using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能模组温度
    /// </summary>
    public class SmartModelTemperature : SmartModelMonitorItem
    {
        public SmartModelTemperature()
            : base(SystemMonitorType.SmartModelTemperature)
        {
        }

        [Monitor.Rule.RuleProperty]
        public TemperatureValue Value { get; set; }
    }
}
