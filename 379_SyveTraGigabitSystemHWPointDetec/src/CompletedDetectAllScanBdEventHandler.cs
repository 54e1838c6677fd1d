using System;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 扫描了所有扫描板，点检结束
    /// </summary>
    public delegate void CompletedDetectAllScanBdEventHandler(Object sender,CompletedDetectAllScanBdEventArgs e);
}
