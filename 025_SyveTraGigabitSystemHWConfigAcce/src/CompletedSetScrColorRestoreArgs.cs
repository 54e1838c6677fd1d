using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 写入色域参数完成的事件数据：写入结果 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class CompletedSetScrColorRestoreArgs : EventArgs
    {
        public WriteConfigRes Result { get; private set; }

        public CompletedSetScrColorRestoreArgs(WriteConfigRes result)
        {
            Result = result;
        }
    }
}
