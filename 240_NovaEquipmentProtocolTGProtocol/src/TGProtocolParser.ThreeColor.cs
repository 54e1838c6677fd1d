using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 设置三色寄存器(LS9001H扩展页按耦合优化写入11或9)，与SetGclkHigh同样打包：一个字节写到ThreeColorAddr
        /// </summary>
        public static PackageRequestWriteData SetThreeColor(string portName,
            byte addr,
            byte portAddr,
            ushort scanBoardAddr,
            int timeout,
            string tag,
            bool bBroadcast,
            int threeColor,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] aDate;
            PatchDataWithoutUnLockCodes(out aDate, AddressMapping.ThreeColorOccupancy, threeColor);
            return new PackageRequestWriteData(portName,
                ComputerAddr,
                addr,
                1,
                portAddr,
                scanBoardAddr,
                (ushort)(AddressMapping.ThreeColorAddr >> 16),
                (ushort)AddressMapping.ThreeColorAddr,
                readMethod.normalRead,
                timeout,
                tag,
                bBroadcast,
                aDate,
                AddressMapping.ThreeColorOccupancy,
                beginRequestEvent,
                recvReplyEvent);
        }
    }
}
