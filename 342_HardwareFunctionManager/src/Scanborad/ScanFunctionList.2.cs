/*
 * Gives callers a receiving card's function flags. Each read pulls the raw table through
 * HardwareFunctionOperate, lets the one long-lived ScanFunctionListInfo decode it, and returns
 * that object's dictionary. A rejected reply therefore returns the previous call's values, which
 * are all false before the first accepted read.
 */
using System.Collections.Generic;
using HardwareFunctionManager.Mode;
using SyveTra.Message.Client;
using LCT.Utils.Models;

namespace HardwareFunctionManager.Scanborad
{
    /// <summary>
    /// 用来读取扫描卡功能列表 对外接口类
    /// </summary>
    public class ScanFunctionList
    {
        private readonly ScanFunctionListInfo _operateInfo;

        public ScanFunctionList()
        {
            _operateInfo = new ScanFunctionListInfo();
        }

        public Dictionary<ScanFunction, bool> GetRvCardFunction(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion)
        {
            var rdData = new HardwareFunctionOperate().ReadScanBdFunctonData(serverProxy, postion);

            _operateInfo.GetScanBdFunctionInfoFromBytes(rdData);

            return _operateInfo.ScannerFunctionDictionary;
        }


        /// <summary>
        /// res is true whenever any bytes came back, but the decoder still ignores a reply that is
        /// not exactly 64 bytes.
        /// </summary>
        public Dictionary<ScanFunction, bool> GetRvCardFunction(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion,out bool res)
        {
            var rdData = new HardwareFunctionOperate().ReadScanBdFunctonData(serverProxy, postion);
            if (rdData != null && rdData.Length != 0)
            {
                res = true;
            }
            else
            {
                res = false;
            }

            _operateInfo.GetScanBdFunctionInfoFromBytes(rdData);

            return _operateInfo.ScannerFunctionDictionary;
        }

        /// <summary>
        /// Returns the current flags without touching the hardware.
        /// </summary>
        public Dictionary<ScanFunction, bool> GetDefaultCardFunction()
        {
            return _operateInfo.ScannerFunctionDictionary;
        }
    }
}
