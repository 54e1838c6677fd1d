using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能模组电源电压
    /// </summary>
    public class SmartModelVoltage : SmartModelMonitorItem
    {
        public SmartModelVoltage()
            : base(SystemMonitorType.SmartModelVoltage)
        {
        }

        [Monitor.Rule.RuleProperty]
        public VoltageValue Value { get; set; }
    }
}
