using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 保存色域信息到硬件完成的事件数据：保存结果 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class CompletedSendSaveRestoreInfoToHWArgs : EventArgs
    {
        public WriteConfigRes Result { get; private set; }

        public CompletedSendSaveRestoreInfoToHWArgs(WriteConfigRes result)
        {
            Result = result;
        }
    }
}
