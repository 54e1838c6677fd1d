using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 智能模组工作时间
    /// </summary>
    public class SmartModelWorkTime : SmartModelMonitorItem
    {
        public SmartModelWorkTime()
            : base(SystemMonitorType.SmartModelWorkTime)
        {
        }

        [Monitor.Rule.RuleProperty]
        public int WorkTime { get; set; }
    }
}
