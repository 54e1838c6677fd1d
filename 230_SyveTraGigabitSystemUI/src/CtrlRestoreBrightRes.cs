using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 恢复亮度的控制结果
    /// </summary>
    public class CtrlRestoreBrightRes : IMonitorCtrlRes
    {
        public ControlOperateType OperateType
        {
            get { return ControlOperateType.RestoreBright; }
        }

        public ControlReasonType CtrlMonitorReason { get; set; }

        public int CtrlThreshold { get; set; }

        public DateTime CtrlTime { get; set; }

        public string DisplayName { get; set; }

        public SendCtrlInfoResult CtrlResult { get; set; }

        public byte RestoreBrightValue { get; set; }
    }
}
