using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取扫描板功能列表的结果：读取结果、扫描板位置、是否支持功能列表、扫描板型号、功能列表
    /// (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class GetScannerFunctionListInfoEventArgs : EventArgs
    {
        public GetScannerFunctionInfoRes GetScannerFunctionInfoRes { get; set; }

        public ScanBoardPosition ScanBoardPosition { get; set; }

        public bool IsSupportScannerFunctionList { get; set; }

        public ushort ScanBoardModuleID { get; set; }

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic { get; set; }
    }
}
