using System.Collections.Generic;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;

namespace BaseDataManager
{
    /// <summary>
    /// The receiving cards' side of ComPortData: which functions they support.
    /// </summary>
    public class ScanBoardInfo
    {
        public ScanFunctionListInfo ScanFunctionList { get; } = new ScanFunctionListInfo();

        public Dictionary<ScanFunction, bool> ScanFunctionDic => ScanFunctionList.ScannerFunctionDictionary;
    }
}
