namespace Monitor.BLL.Common
{
    /// <summary>
    /// 监控卡接收卡输入电压: one voltage per input, graded by MonitorVoltages' operators
    /// </summary>
    public class MonitorExCardMonitorVoltage : MonitorItem
    {
        public MonitorExCardMonitorVoltage()
            : base(SystemMonitorType.MonitorExCardMonitorVoltage)
        {
        }

        [Monitor.Rule.RuleProperty]
        public MonitorVoltages Values { get; set; }
    }
}
