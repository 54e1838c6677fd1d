using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// PLACEHOLDER address: the adaptive fourth-system brightness block; no code in the tree names it.
        /// A slot of its own, outside the demo card's flash files: no code fills the frame's data either
        /// (030's fourthSystemBrightData), so its empty write is not kept there.
        /// </summary>
        public static readonly uint AdaptiveFourSystemBrightnessAddr = 0x003A2000;

        /// <summary>
        /// 自适应第四套系统亮度: writes data to the receiving cards as SetGlobalBrightness writes the
        /// global brightness (the display adjustment page of 030 sends it after each global frame).
        /// </summary>
        public static PackageRequestWriteData SetAdaptiveFourSystemGlobalBrightness(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr,
                (ushort)(AdaptiveFourSystemBrightnessAddr >> 16), (ushort)AdaptiveFourSystemBrightnessAddr, 0x00, timeout, tag, bBroadcast,
                data, data.Length, beginRequestEvent, recvReplyEvent);
        }
    }
}
