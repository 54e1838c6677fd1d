using System;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 完成扫描一块扫描板
    /// </summary>
    public delegate void CompletedDetectOneScanBdEventHandler(Object sender,CompletedDetectOneScanBdEventArgs e);
}
