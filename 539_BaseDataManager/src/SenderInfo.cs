using System.Collections.Generic;
using HardwareFunctionManager.Mode;
using HardwareFunctionManager;

namespace BaseDataManager
{
    /// <summary>
    /// The sending cards' side of ComPortData: which functions they support (342's table).
    /// </summary>
    public class SenderInfo
    {
        public SenderFunctionListInfo SenderFunctionList { get; } = new SenderFunctionListInfo();

        public Dictionary<SendFunction, bool> SenderFunctionDic => SenderFunctionList.SenderFunctionDictionary;

        /// <summary>
        /// Whether the last read of the sender's function table succeeded (061's DeviceConfigManager).
        /// </summary>
        public bool SenderFunctionSuccess { get; set; }
    }
}
