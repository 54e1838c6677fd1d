using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Receiving-card brightness writes of the expert settings' factory page (176) (written for the
    /// build: the tree does not hold these methods). They are built as SetRedBrightness is: the value
    /// packed into the register's occupancy, the address split into its halves.
    /// </summary>
    public partial class TGProtocolParser
    {
        /// <summary>红色亮度低字节 (colour adjust V2)</summary>
        public static PackageRequestWriteData SetRedBrightnessEx(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, int value, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteBrightness(portName, addr, portAddr, scanBoardAddr, timeout, tag, bBroadcast, AddressMapping.RedBrightnessExAddr,
                AddressMapping.BrightnessExOccupancy, value, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>绿色亮度低字节 (colour adjust V2)</summary>
        public static PackageRequestWriteData SetGreenBrightnessEx(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, int value, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteBrightness(portName, addr, portAddr, scanBoardAddr, timeout, tag, bBroadcast, AddressMapping.GreenBrightnessExAddr,
                AddressMapping.BrightnessExOccupancy, value, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>蓝色亮度低字节 (colour adjust V2)</summary>
        public static PackageRequestWriteData SetBlueBrightnessEx(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, int value, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteBrightness(portName, addr, portAddr, scanBoardAddr, timeout, tag, bBroadcast, AddressMapping.BlueBrightnessExAddr,
                AddressMapping.BrightnessExOccupancy, value, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>白平衡亮度 (WhiteBrightAddr, two bytes)</summary>
        public static PackageRequestWriteData SetWhiteBrightness(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, int value, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            return WriteBrightness(portName, addr, portAddr, scanBoardAddr, timeout, tag, bBroadcast, AddressMapping.WhiteBrightAddr,
                AddressMapping.WhiteBrightOccupancy, value, beginRequestEvent, recvReplyEvent);
        }

        private static PackageRequestWriteData WriteBrightness(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            bool bBroadcast, uint regAddr, int occupancy, int value, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] buff;
            PatchDataWithoutUnLockCodes(out buff, occupancy, value);
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr, scanBoardAddr, (ushort)(regAddr >> 16), (ushort)regAddr, 0x00,
                timeout, tag, bBroadcast, buff, occupancy, beginRequestEvent, recvReplyEvent);
        }
    }
}
