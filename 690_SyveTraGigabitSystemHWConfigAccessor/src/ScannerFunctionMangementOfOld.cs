using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 旧接收卡的功能列表 (written for the build: the tree does not hold this class; only the member
    /// its callers use): the functions of a receiving card that has no function list, looked up by
    /// its module ID. The tree gives no table of those cards, so every function reads as not
    /// supported (PLACEHOLDER until the old cards' table is known).
    /// </summary>
    public class ScannerFunctionMangementOfOld
    {
        /// <summary>
        /// 按模组ID得到功能列表
        /// </summary>
        public Dictionary<ScannerFunctionListEnum, bool> GetScannerFunctionInfoByOldWay(ushort moduleID)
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
