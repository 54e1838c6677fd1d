using System.Collections.Generic;
using HardwareFunctionManager.Mode;
using SyveTra.Message.Client;
using LCT.Utils.Models;

namespace HardwareFunctionManager.Scanborad
{
    /// <summary>
    /// 扫描板功能表
    /// </summary>
    public class ScanFunctionList
    {
        /// <summary>
        /// 扫描板功能表
        /// </summary>
        private readonly ScanFunctionListInfo _operateInfo = null;

        /// <summary>
        /// 功能表初始化
        /// </summary>
        public ScanFunctionList()
        {
            // A single info object backs every call, so a read overwrites the flags in the
            // dictionary that earlier calls returned.
            _operateInfo = new ScanFunctionListInfo();
        }

        /// <summary>
        /// 获取扫描板功能表
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="postion"></param>
        /// <returns></returns>
        public Dictionary<ScanFunction, bool> GetRvCardFunction(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion)
        {
            var data = (new HardwareFunctionOperate()).ReadScanBdFunctonData(serverProxy, postion);
            // A rejected reply (null or not exactly 64 bytes) yields an all-false map
            // rather than the flags of an earlier board.
            if (!_operateInfo.GetScanBdFunctionInfoFromBytes(data))
            {
                return new ScanFunctionListInfo().ScannerFunctionDictionary;
            }
            return _operateInfo.ScannerFunctionDictionary;
        }

        /// <summary>
        /// 获取扫描板功能表
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="postion"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        public Dictionary<ScanFunction, bool> GetRvCardFunction(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion, out bool res)
        {
            var data = (new HardwareFunctionOperate()).ReadScanBdFunctonData(serverProxy, postion);
            // res is true only for a reply whose length the parser accepts.
            res = _operateInfo.GetScanBdFunctionInfoFromBytes(data);
            return _operateInfo.ScannerFunctionDictionary;
        }

        /// <summary>
        /// Returns the current map without reading hardware. It is all false until a read succeeds,
        /// and after that it holds the last parsed flags.
        /// </summary>
        public Dictionary<ScanFunction, bool> GetDefaultCardFunction()
        {
            return _operateInfo.ScannerFunctionDictionary;
        }
    }
}
