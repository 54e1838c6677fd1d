/*
 * Receiving-card backup power item holding a list of DeviceWorkStateType values, under a rule
 * attribute that sets no operator, value or level.
 */
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 接收卡备份电源状态
    /// </summary>
    public class ScanBDBackPowerState : MonitorItem
    {
        public ScanBDBackPowerState()
            : base(SystemMonitorType.ScanBDBackPower)
        { }

        [Monitor.Rule.RuleProperty]
        public List<DeviceWorkStateType> PowerStates { get; set; }
    }
}
