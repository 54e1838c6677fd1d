using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 降低亮度的控制结果
    /// </summary>
    public class CtrlDecreaseBrightRes : IMonitorCtrlRes
    {
        public ControlOperateType OperateType
        {
            get { return ControlOperateType.DecreaseBright; }
        }

        public ControlReasonType CtrlMonitorReason { get; set; }

        public int CtrlThreshold { get; set; }

        public DateTime CtrlTime { get; set; }

        public string DisplayName { get; set; }

        public SendCtrlInfoResult CtrlResult { get; set; }

        /// <summary>降低的亮度(百分比)</summary>
        public byte DecreaseBright { get; set; }
    }
}
