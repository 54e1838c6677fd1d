using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 设置系数状态完成的事件数据 (written for the build: the tree does not hold this class; no caller reads a
    /// member of it).
    /// </summary>
    public class CompletedSetCoefficientStateArgs : EventArgs
    {
    }
}
