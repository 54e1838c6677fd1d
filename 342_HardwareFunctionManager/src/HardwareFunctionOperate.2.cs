/*
 * Reads a card's raw function table from hardware through MarsDataSend and returns the bytes
 * without decoding them. SenderFunctionList and ScanFunctionList create a new instance on each
 * read and decode the result themselves. No state is kept between calls.
 */
using SyveTra.Message.Client;
using LCT.DataManager.TGDataManager;
using LCT.Utils.Models;

namespace HardwareFunctionManager
{
    class HardwareFunctionOperate
    {
        private const uint SenderFunctionAddress = 0x02020020u;

        /// <summary>
        /// 读发送卡固件功能
        /// </summary>
        public byte[] ReadSenderFunctonData(ILCTServerBaseProxy serverProxy, string commPort, byte senderIndex)
        {
            // Port and scan-board indexes are fixed at 0, so only the comm port and sender index
            // pick the card.
            ScanBoardPositionNew positon = new ScanBoardPositionNew() { SelectedPortName = commPort, SenderIndex = senderIndex, PortIndex = 0, ScanBdIndex = 0, };
            byte[] rtstr = null;
            // Asks for 64 bytes at SenderFunctionAddress; SenderFunctionListInfo ignores any reply
            // shorter than 64.
            rtstr = MarsDataSend.ReceiveCommandBySender(serverProxy, positon, SenderFunctionAddress, "", 64);
            return rtstr;
        }
        /// <summary>
        /// 读扫描卡固件功能
        /// </summary>
        public byte[] ReadScanBdFunctonData(ILCTServerBaseProxy serverProxy, ScanBoardPositionNew postion)
        {
            byte[] rtstr = null;
            rtstr = MarsDataSend.ReceiveCommandByScanner(serverProxy, postion, AddressMappingScanner.ScannerFunctionTableAddr, "", AddressMappingScanner.ScannerFunctionLenth);
            return rtstr;
        }
    }
}
