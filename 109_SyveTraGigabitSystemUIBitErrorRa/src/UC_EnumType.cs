/*
 * Declares the grid-binding interface and the enums for grid kind, clickable label kind,
 * monitoring result and detection result.
 */
using System;

namespace SyveTra.GigabitSystem.UI.BitErrorRateDetection
{
    /// <summary>
    /// Implementers report which of the three grid kinds they bind to through Type.
    /// </summary>
    public interface IGridBiningObject
    {
        GridType Type { get;}
    }

    public enum GridType
    {
        ScanBoardGird,
        ComplexScreenGrid,
        ScreenGrid,
    }

    /// <summary>
    /// 监控信息文字可单机显示的类型
    /// </summary>
    public enum ClickLinkLabelType
    {
        MaxValue,
        MinValue,
        None,
    }

    /// <summary>
    /// 监视记过类型
    /// </summary>
    public enum MonitorInfoResult
    {
        Ok,
        Fault,
        Alarm,
        Unknown, // 暂无信息                
    }

    /// <summary>
    /// 监控结果
    /// </summary>
    public enum DetectResultType
    {
        Normal,
        Error,
        ReadDataError,
        NoSupportBitDetect,
    }

}
