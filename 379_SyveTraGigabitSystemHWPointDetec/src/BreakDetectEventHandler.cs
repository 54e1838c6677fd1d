using System;

namespace SyveTra.GigabitSystem.HWPointDetect
{
    /// <summary>
    /// 点检中断处理函数
    /// </summary>
    public delegate void BreakDetectEventHandler(Object sender, BreakDetectEventArgs e);
}
