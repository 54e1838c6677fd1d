using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 设置黑屏休眠规则 (written for the build: the member the black-screen sleep window (140)
        /// calls): writes the sleep rule (wait time, then wake time, each 16 bits low byte first) to
        /// the sending card at addr.
        /// </summary>
        public static PackageRequestWriteData SetBlackScreenSleepParam(string portName, Byte addr, int timeout, string tag,
            Boolean bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.BlackScreenSleepParamAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.BlackScreenSleepParamAddr;

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x0000,
                registerAddrHeight, registerAddrLow, 0, timeout, tag, bBroadcast, data,
                AddressMapping.BlackScreenSleepParamOccupancy, beginRequestEvent, recvReplyEvent);
        }
    }
}
