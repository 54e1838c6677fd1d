using System;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 复位完成事件
    /// </summary>
    public class CompletedResetMcuProgramEventArgs : EventArgs
    {
    }
}
