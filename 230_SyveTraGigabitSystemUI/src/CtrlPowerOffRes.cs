using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 断电(或关闭散热设备)的控制结果, 每路电源一条结果
    /// </summary>
    public class CtrlPowerOffRes : IMonitorCtrlRes
    {
        public ControlOperateType OperateType
        {
            get { return ControlOperateType.PowerOff; }
        }

        public ControlReasonType CtrlMonitorReason { get; set; }

        public int CtrlThreshold { get; set; }

        public DateTime CtrlTime { get; set; }

        public string DisplayName { get; set; }

        public bool IsSendNotifyEmail { get; set; }

        public List<OnePowerCtrlRes> PowerCtrlResList { get; set; }
    }
}
