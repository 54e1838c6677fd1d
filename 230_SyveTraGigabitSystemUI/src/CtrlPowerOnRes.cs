using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 上电(打开散热设备)的控制结果, 每路电源一条结果
    /// </summary>
    public class CtrlPowerOnRes : IMonitorCtrlRes
    {
        public ControlOperateType OperateType
        {
            get { return ControlOperateType.PowerOn; }
        }

        public ControlReasonType CtrlMonitorReason { get; set; }

        public int CtrlThreshold { get; set; }

        public DateTime CtrlTime { get; set; }

        public string DisplayName { get; set; }

        public List<OnePowerCtrlRes> PowerCtrlResList { get; set; }
    }
}
