using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    // The request builders the scan board's IO-extend function page (276's Frm_AddFunction) calls: the function
    // block written to the scan board's function configuration, and the flag that saves it in the board.
    public partial class TGProtocolParser
    {
        // PLACEHOLDER: the tree gives no address for saving the function configuration; the word after it is taken.
        private static readonly uint ScanBoardFunctionConfigSaveAddr = AddressMapping.ScanBoardFunctionConfigAddr + 1;

        /// <summary>写扫描板扩展功能</summary>
        public static PackageRequestWriteData SendFunctionToHW(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout,
            string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, AddressMapping.ScanBoardFunctionConfigAddr, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>固化扫描板扩展功能</summary>
        public static PackageRequestWriteData SaveFunctionToHW(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout,
            string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteScannerRegister(portName, addr, portAddr, scanBoardAddr, ScanBoardFunctionConfigSaveAddr, timeout, tag, bBroadcast,
                data, beginRequestEvent, recvReplyEvent);
        }
    }
}
