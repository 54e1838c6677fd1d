using System.Collections.Generic;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager.Scanborad;

namespace BaseDataManager
{
    /// <summary>
    /// The cards on the port: which functions the receiving cards support, and the senders' side.
    /// </summary>
    public class ScanBoardInfo
    {
        public ScanFunctionListInfo ScanFunctionList { get; } = new ScanFunctionListInfo();

        public Dictionary<ScanFunction, bool> ScanFunctionDic => ScanFunctionList.ScannerFunctionDictionary;

        public SenderInfo SenderInfo { get; } = new SenderInfo();

        /// <summary>
        /// Whether the last read of the receiving card's function table succeeded (061's DeviceConfigManager).
        /// </summary>
        public bool ScanFuncSuccess { get; set; }
    }
}
