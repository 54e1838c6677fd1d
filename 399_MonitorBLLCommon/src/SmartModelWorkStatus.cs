using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能模组工作状态
    /// </summary>
    public class SmartModelWorkStatus : SmartModelMonitorItem
    {
        public SmartModelWorkStatus()
            : base(SystemMonitorType.SmartModelWorkState)
        {
        }

        [Monitor.Rule.RuleProperty]
        public DeviceWorkStateType WorkState { get; set; }
    }
}
