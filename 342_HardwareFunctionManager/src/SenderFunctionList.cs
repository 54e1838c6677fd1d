/*
 * Reads a sender card's function table through HardwareFunctionOperate and parses it into
 * SendFunction flags. It uses one SenderFunctionListInfo that lives as long as this object. Both
 * overloads return that instance's dictionary itself, so each call updates the map that earlier
 * calls returned.
 */
using System.Collections.Generic;
using HardwareFunctionManager.Mode;
using SyveTra.Message.Client;

namespace HardwareFunctionManager
{
    /// <summary>
    /// 发送卡功能表
    /// </summary>
    public class SenderFunctionList
    {
        private readonly SenderFunctionListInfo _operateInfo = null;

        public SenderFunctionList()
        {
            _operateInfo = new SenderFunctionListInfo();
        }

        /// <summary>
        /// 发送卡功能表
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <returns></returns>
        public Dictionary<SendFunction, bool> GetSenderFunction(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            var data = (new HardwareFunctionOperate()).ReadSenderFunctonData(serverProxy, commPort, senderIndex);
            // The parse result is discarded. A rejected reply returns the previous flags, or all
            // false if no reply was ever parsed.
            _operateInfo.GetSenderFunctionInfoFromBytes(data);
            return _operateInfo.SenderFunctionDictionary;
        }

        /// <summary>
        /// 发送卡功能表
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort"></param>
        /// <param name="senderIndex"></param>
        /// <param name="res"></param>
        /// <returns></returns>
        public Dictionary<SendFunction, bool> GetSenderFunction(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex, out bool res)
        {
            var data = (new HardwareFunctionOperate()).ReadSenderFunctonData(serverProxy, commPort, senderIndex);
            // res only records that some bytes came back. A non-empty reply shorter than 64 bytes
            // sets res to true, yet the parser rejects it and the flags stay as they were.
            if (data != null && data.Length != 0)
            {
                res = true;
            }
            else
            {
                res = false;
            }
            _operateInfo.GetSenderFunctionInfoFromBytes(data);
            return _operateInfo.SenderFunctionDictionary;
        }


    }
}
