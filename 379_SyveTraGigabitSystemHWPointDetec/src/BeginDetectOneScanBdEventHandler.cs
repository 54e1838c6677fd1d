using System;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 开始点检扫描板
    /// </summary>
    public delegate void BeginDetectOneScanBdEventHandler(Object sender,BeginDetectOneScanBdEventArgs e);
}
