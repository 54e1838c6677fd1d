using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一次监控控制的结果(写入控制日志)
    /// </summary>
    public interface IMonitorCtrlRes
    {
        ControlOperateType OperateType { get; }

        ControlReasonType CtrlMonitorReason { get; set; }

        int CtrlThreshold { get; set; }

        DateTime CtrlTime { get; set; }

        string DisplayName { get; set; }
    }
}
