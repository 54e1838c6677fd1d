/*
 * Fetches raw function-table bytes from a sender card or a scan board through MarsDataSend and
 * returns them unparsed. The length check and decoding happen later, in SenderFunctionListInfo and
 * ScanFunctionListInfo, which get these arrays through SenderFunctionList and ScanFunctionList.
 */
using SyveTra.Message.Client;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;

namespace HardwareFunctionManager
{
    /// <summary>
    /// 下位机功能表读取类
    /// </summary>
    class HardwareFunctionOperate
    {
        /// <summary>
        /// 读取发送卡功能表信息
        /// </summary>
        /// <param name="serverProxy"></param>
        /// <param name="commPort">串口名</param>
        /// <param name="senderIndex">发送卡序号</param>
        /// <returns></returns>
        public byte[] ReadSenderFunctonData(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            // The port and scan board indexes are fixed at zero, so only the port name and sender
            // index select which sender card is read.
            ScanBoardPositionNew sPosition = new ScanBoardPositionNew()
            {
                SelectedPortName = commPort,
                SenderIndex = senderIndex,
                PortIndex = 0,
                ScanBdIndex = 0
            };
            // The requested reply length of 64 bytes matches the minimum length
            // SenderFunctionListInfo accepts.
            return MarsDataSend.ReceiveCommandBySender(serverProxy, 
                                                       sPosition, 
                                                       0x02020020u,
                                                       "",
                                                       64);
        }

        public byte[] ReadScanBdFunctonData(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion)
        {
            // The address and length come from AddressMappingScanner, but ScanFunctionListInfo
            // rejects any reply that is not exactly 64 bytes long.
            return MarsDataSend.ReceiveCommandByScanner(serverProxy, 
                                                        postion, 
                                                        AddressMappingScanner.ScannerFunctionTableAddr, 
                                                        "",
                                                        AddressMappingScanner.ScannerFunctionLenth);
        }
    }
}
