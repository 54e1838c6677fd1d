using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取色域(色彩还原)参数完成的事件数据：读取结果、是否上电使用、色域信息、是否启用色度校正
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class CompletedReadSBColorRestoreArgs : EventArgs
    {
        public ReadConfigRes Result { get; private set; }

        public bool IsUseColorRestorePWOn { get; private set; }

        public ColorRestoreInfo ColorRestore { get; private set; }

        public bool IsEnableChromaCorrection { get; private set; }

        public CompletedReadSBColorRestoreArgs(ReadConfigRes result, bool isUseColorRestorePWOn, ColorRestoreInfo colorRestore, bool isEnableChromaCorrection)
        {
            Result = result;
            IsUseColorRestorePWOn = isUseColorRestorePWOn;
            ColorRestore = colorRestore;
            IsEnableChromaCorrection = isEnableChromaCorrection;
        }
    }
}
