using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 旧接收卡（没有功能表）的功能判断：the functions of a receiving card that has no function table,
    /// found from its module ID (written for the build: the tree does not hold this class; only the
    /// members its callers use).
    /// PLACEHOLDER: the tree gives no list of which old module supports which function, so this
    /// stand-in claims none: every function is reported as not supported, for any module ID.
    /// </summary>
    public class ScannerFunctionMangementOfOld
    {
        public Dictionary<ScannerFunctionListEnum, bool> GetScannerFunctionInfoByOldWay(ushort scanBoardModuleID)
        {
            Dictionary<ScannerFunctionListEnum, bool> functions = new Dictionary<ScannerFunctionListEnum, bool>();
            foreach (ScannerFunctionListEnum function in Enum.GetValues(typeof(ScannerFunctionListEnum)))
            {
                functions[function] = false;
            }
            return functions;
        }
    }
}
