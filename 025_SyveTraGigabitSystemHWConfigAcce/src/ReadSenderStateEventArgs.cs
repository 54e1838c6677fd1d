using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 备份/恢复过程的进度（0-100）与所处阶段 (written for the build: the tree does not hold this
    /// class; only the members its callers use).
    /// </summary>
    public class ReadSenderStateEventArgs : EventArgs
    {
        public double Progress { get; set; }

        public ProgressState RequestPackageProgressState { get; set; }
    }
}
