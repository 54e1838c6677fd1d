using System;
using System.IO;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 写OE表（按字节数据包）：从 OE 文件的 offset 处读出表数据，作为数据包写到 OE 表地址。
        /// 发送长度为 OE 表占用长度，文件不足的部分补 0。
        /// </summary>
        public static PackageRequestWriteData SetByteOETable(string portName,
           Byte addr,
           Byte portAddr,
           UInt16 scanBoardAddr,
           int timeout,
           string tag,
           Boolean bBroadcast,
           string fileName,
           int offset,
           BeginPackageRequestEventHandler beginRequestEvent,
           CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 registerAddrHeight = (UInt16)(AddressMapping.OETableAddr >> 16);
            UInt16 registerAddrLow = (UInt16)AddressMapping.OETableAddr;

            byte[] fileData = File.ReadAllBytes(fileName);
            byte[] oeTable = new byte[AddressMapping.OETableOccupancy];
            int count = Math.Min(oeTable.Length, Math.Max(0, fileData.Length - offset));
            Array.Copy(fileData, offset, oeTable, 0, count);

            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr, 1,
                portAddr, scanBoardAddr, registerAddrHeight,
                registerAddrLow, 0, timeout, tag, bBroadcast, oeTable, oeTable.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
    }
}
