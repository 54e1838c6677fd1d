using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 设置扫描板（双扫描板处理）的结果 (written for the build: the tree does not hold this class;
    /// only the members its callers use).
    /// </summary>
    public class SetScannerResultEventArgs : EventArgs
    {
        public SetScannerResultType Result { get; set; }

        public ScannerInfo ScannerInfo { get; set; }

        public ScanBoardProperty ScanBoardProp { get; set; }

        public bool IsPollingScannerParamSucceed { get; set; }
    }
}
