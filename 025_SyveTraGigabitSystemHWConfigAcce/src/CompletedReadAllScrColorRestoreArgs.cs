using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取全部色域参数完成的事件数据 (written for the build: the tree does not hold this class; no caller reads a
    /// member of it).
    /// </summary>
    public class CompletedReadAllScrColorRestoreArgs : EventArgs
    {
    }
}
