using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一条监控控制规则(降低亮度、断电、上电...)
    /// </summary>
    public interface IMonitorCtrlInfo : ICloneable
    {
        /// <summary>控制操作类型(由类决定)</summary>
        ControlOperateType OperateType { get; }

        ControlReasonType CtrlMonitorReason { get; set; }

        int CtrlThreshold { get; set; }

        /// <summary>显示屏索引, -1为所有显示屏</summary>
        int DisplayIndex { get; set; }

        bool CopyTo(object obj);
    }
}
