/*
 * Builds request packets for a display controller protocol and works out the 32-bit register
 * addresses for per-port and per-card settings. Every builder splits its 32-bit register address
 * into a high and a low 16-bit half. It then passes both halves, together with the static
 * ComputerAddr as source address, to a request constructor and returns the request object. The
 * address helpers sort a port index into bands using AddressMapping thresholds, each band with its
 * own base address. A stride times the index's position inside its band is added to that base.
 * Callers use the returned high/low tuple or uint as the target address of a later request.
 */
#region Using Library

using System;

using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;

#endregion

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// Source address that every request built in this file passes as its second constructor
        /// argument, before the target addr.
        /// </summary>
        private static byte ComputerAddr = 254;
        private static byte[] EncryptHandShakeData = new byte[] { 239, 254, 1, 128, 200, 58, 255, 71 };
        private static int MonitorValueValidParamter = 128;
        private static int DeleteSymbolsParamter = 1;
        private static int DeleteValidParamter = 127;
        private static int YearBaseValue = 2000;
        private static byte[] LightSensorProtocol = new byte[] { 85, 170, 1, 2, 128, 255, 129 };
        private static byte[] TemAndHumProtocol = new byte[] { 85, 170, 130 };

        /// <summary>
        /// Builds a one-byte write of data to the Xbit gamma mode register of a device. The length
        /// passed is XbitGammaModeOccupancy, not the array length, so the two have to agree. The
        /// method only creates the request object and returns it.
        /// </summary>
        public static PackageRequestWriteData SetXbitGammaMode(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] parameter = new byte[1];
            parameter[0] = data;
            // The shift keeps bits 16 to 31 for the high half, and the ushort cast keeps bits 0 to
            // 15 for the low half; the same split is used by every builder below.
            ushort addressHigh = (ushort)(AddressMapping.XbitGammaModeAddr >> 16);
            ushort addressLow = (ushort)AddressMapping.XbitGammaModeAddr;
            // AddressType.Device with portAddr and scanBoardAddr routes the write past the
            // controller to a board. bBroadcast is passed through unchanged.
            PackageRequestWriteData request = new PackageRequestWriteData
                (portName, ComputerAddr, addr, (byte)AddressType.Device, portAddr,scanBoardAddr,
                addressHigh, addressLow, (byte)AddressSegment.CtrlSys, timeout, tag, bBroadcast, parameter, AddressMapping.XbitGammaModeOccupancy,
                beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// Returns a one-element array holding the role flag. Bit 7 is set (0x80) for a slave and
        /// cleared (0x00) for a master, with all other bits zero.
        /// </summary>
        public static byte[] GetMasterOrSlaveBytes(bool isMastor)
        {
            byte[] newParameter = new byte[1];
            // The default is the slave value, and the master branch below overwrites it, so false
            // yields 0x80.
            newParameter[0] = 0x80 | 0x00;
            if (isMastor)
            {
                newParameter[0] = 0x00 | 0x00;
            }

            return newParameter;
        }

        /// <summary>
        /// Works out the master/slave register for a port in two steps. First it picks a base from
        /// the threshold band the index falls in. Then it adds the index's position within a
        /// hard-coded group of 0-3, 4-7, 8-15 or 16 and up.
        /// </summary>
        public static uint GetMasterAddr(int portIndex)
        {
            // The tests run from the highest threshold down, so an index takes the base of the
            // highest band it reaches, and indices below NewPortOccupancy keep MasterOrSlaveAddr.
            uint newMasterAddr = AddressMapping.MasterOrSlaveAddr;
            if (portIndex >= AddressMapping.New32PortOccupancy)
            {
                newMasterAddr = AddressMapping.MasterOrSlaveNew32Addr;
            }
            else if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                newMasterAddr = AddressMapping.MasterOrSlaveNew16Addr;
            }
            else if (portIndex >= AddressMapping.NewPortOccupancy)
            {
                newMasterAddr = AddressMapping.MasterOrSlaveNewAddr;
            }
            // The offset is one register per port inside its group: index 2 gives base+2, index 6
            // gives base+2, and index 10 gives base+2. The group edges here are literals and do
            // not read the thresholds above.
            switch (portIndex)
            {
                case 0:
                    newMasterAddr = newMasterAddr;
                    break;
                case 1:
                    newMasterAddr += 1;
                    break;
                case 2:
                    newMasterAddr += 2;
                    break;
                case 3:
                    newMasterAddr += 3;
                    break;
                case 4:
                    newMasterAddr = newMasterAddr;
                    break;
                case 5:
                    newMasterAddr += 1;
                    break;
                case 6:
                    newMasterAddr += 2;
                    break;
                case 7:
                    newMasterAddr += 3;
                    break;
                // Ports 8 to 15 form one group of eight, so index 8 is offset 0 and index 15 is
                // offset 7.
                case 8:
                    newMasterAddr = newMasterAddr;
                    break;
                case 9:
                    newMasterAddr += 1;
                    break;
                case 10:
                    newMasterAddr += 2;
                    break;
                case 11:
                    newMasterAddr += 3;
                    break;
                case 12:
                    newMasterAddr += 4;
                    break;
                case 13:
                    newMasterAddr += 5;
                    break;
                case 14:
                    newMasterAddr += 6;
                    break;
                case 15:
                    newMasterAddr += 7;
                    break;
                // Every index of 16 or more is offset from 16, so index 20 gives base+4.
                default:
                    newMasterAddr += (uint)(portIndex - 16);
                    break;
            }

            return newMasterAddr;
        }

        /// <summary>
        /// Works out the port enable register with the same banding as GetMasterAddr. Each port has
        /// a block of registers here, not a single one, so the in-band position is multiplied by a
        /// stride.
        /// </summary>
        public static uint GetPortEnableAddr(int portIndex)
        {
            uint newPortEnableAddr = AddressMapping.PortEnableAddr;     //正标新协议 0~3
            if (portIndex >= AddressMapping.New32PortOccupancy)
            {
                newPortEnableAddr = AddressMapping.PortEnableNext32Addr;//正标新协议 16-31
            }
            else if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                newPortEnableAddr = AddressMapping.PortEnableNext16Addr;//正标新协议 8-15
            }
            else if (portIndex >= AddressMapping.NewPortOccupancy)
            {
                newPortEnableAddr = AddressMapping.PortEnableNextAddr;//正标新协议 4-7
            }
            switch (portIndex)
            {
                // For indices 0 to 3 the stride is a literal 9, so index 2 gives PortEnableAddr +
                // 18. Indices 4 to 7 rebase to 0 with the same stride, so index 6 also adds 18.
                case 0:
                    newPortEnableAddr += (uint)(portIndex * 9);
                    break;
                case 1:
                    newPortEnableAddr += (uint)(portIndex * 9);
                    break;
                case 2:
                    newPortEnableAddr += (uint)(portIndex * 9);
                    break;
                case 3:
                    newPortEnableAddr += (uint)(portIndex * 9);
                    break;
                case 4:
                    newPortEnableAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 5:
                    newPortEnableAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 6:
                    newPortEnableAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 7:
                    newPortEnableAddr += (uint)((portIndex - 4) * 9);
                    break;
                // For indices 8 to 15 the position is measured from New16PortOccupancy and the
                // stride becomes AddressMapping.PortOccupancy instead of 9.
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    newPortEnableAddr += (uint)((portIndex - AddressMapping.New16PortOccupancy) * AddressMapping.PortOccupancy);
                    break;
                // Indices of 16 or more are measured from New32PortOccupancy, also with a stride
                // of PortOccupancy.
                default:
                    newPortEnableAddr += (uint)((portIndex - AddressMapping.New32PortOccupancy) * AddressMapping.PortOccupancy);
                    break;
            }

            return newPortEnableAddr;
        }

        /// <summary>
        /// Returns the (high, low) halves of the port height register. The helper finds the band by
        /// threshold, subtracts the band's lower threshold from index, and multiplies by
        /// PortOccupancy before adding the band's own base.
        /// </summary>
        public static Tuple<ushort, ushort> GetPortHeightHighAndLowAddr(int index)
        {
            ushort highAddr = 0;
            ushort lowAddr = 0;
            if (index >= AddressMapping.New32PortOccupancy)
            {
                // The sum is computed twice, once shifted for the high half and once truncated for
                // the low half. For index = New32PortOccupancy + 1 the address is
                // PortHeightNew32Addr + PortOccupancy, split into its upper and lower 16 bits.
                highAddr = (ushort)((AddressMapping.PortHeightNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortHeightNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortHeightNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortHeightNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy));
            }
            else  //0-3端口
            {
                // Below NewPortOccupancy, index is used unrebased, so index 0 is PortHeightAddr
                // itself.
                highAddr = (ushort)((AddressMapping.PortHeightAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (ushort)(AddressMapping.PortHeightAddr + AddressMapping.PortOccupancy * index);
            }

            return new Tuple<ushort, ushort>(highAddr, lowAddr);
        }

        /// <summary>
        /// Works the same way as GetPortHeightHighAndLowAddr but uses the PortWidth bases, so the
        /// two tables stay parallel per band.
        /// </summary>
        public static Tuple<ushort, ushort> GetPortWidthHighAndLowAddr(int index)
        {
            ushort highAddr = 0;
            ushort lowAddr = 0;
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortWidthNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortWidthNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortWidthNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortWidthNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy));
            }
            else  //0-3端口
            {
                highAddr = (ushort)((AddressMapping.PortWidthAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (ushort)(AddressMapping.PortWidthAddr + AddressMapping.PortOccupancy * index);
            }

            return new Tuple<ushort, ushort>(highAddr, lowAddr);
        }

        /// <summary>
        /// Returns the (high, low) halves of the counter for one card type on one port. There are
        /// only two bands: indices below New16PortOccupancy share the first block, and the rest use
        /// the 16 block. Within a block the address is base + port ×
        /// NumOfCardAndBoardInPortOccupancy + (int)cardType × NumberOfCardOrBoardInPortOccupancy.
        /// </summary>
        public static Tuple<ushort, ushort> GetNumberOfCardOrScanBoardInPortAddr(CardType cardType, int portIndex)
        {
            ushort highAddr = 0;
            ushort lowAddr = 0;
            if (portIndex < AddressMapping.New16PortOccupancy)
            {
                // Ports in the NewPortOccupancy band get no separate base here and continue the
                // first block at their full index.
                highAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPortAddr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy +
    (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy) >> 16);
                lowAddr = (ushort)(AddressMapping.NumberOfCardOrBoardInPortAddr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy +
    (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy);
            }
            else
            {
                // The rebase subtracts a literal 8 while the band test reads New16PortOccupancy,
                // so the first port of this band lands on slot 0 only when the two are equal. For
                // example, portIndex 9 with a cardType value of 1 gives Port16Addr + 1 ×
                // NumOfCardAndBoard... + 1 × NumberOfCardOrBoard.... portIndex is a by-value copy,
                // so the caller's variable is not changed.
                portIndex -= 8;
                highAddr = (ushort)((AddressMapping.NumberOfCardOrBoardInPort16Addr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy +
    (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy) >> 16);
                lowAddr = (ushort)(AddressMapping.NumberOfCardOrBoardInPort16Addr + portIndex * AddressMapping.NumOfCardAndBoardInPortOccupancy +
    (int)cardType * AddressMapping.NumberOfCardOrBoardInPortOccupancy);
            }

            return new Tuple<ushort, ushort>(highAddr, lowAddr);
        }

        /// <summary>
        /// Works the same way as the height helper, with the PortOffsetY bases.
        /// </summary>
        public static Tuple<ushort, ushort> GetPortOffsetYHighAndLowAddr(int index)
        {
            ushort highAddr = 0;
            ushort lowAddr = 0;
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortOffsetYNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetYNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortOffsetYNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetYNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortOffsetYNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetYNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy));
            }
            else  //0-3端口
            {
                highAddr = (ushort)((AddressMapping.PortOffsetYAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetYAddr + AddressMapping.PortOccupancy * index);
            }

            return new Tuple<ushort, ushort>(highAddr, lowAddr);
        }

        /// <summary>
        /// Works the same way as the height helper, with the PortOffsetX bases.
        /// </summary>
        public static Tuple<ushort, ushort> GetPortOffsetXHighAndLowAddr(int index)
        {
            ushort highAddr = 0;
            ushort lowAddr = 0;
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortOffsetXNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetXNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortOffsetXNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetXNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortOffsetXNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetXNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy));
            }
            else  //0-3端口
            {
                highAddr = (ushort)((AddressMapping.PortOffsetXAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (ushort)(AddressMapping.PortOffsetXAddr + AddressMapping.PortOccupancy * index);
            }

            return new Tuple<ushort, ushort>(highAddr, lowAddr);
        }

        /// <summary>
        /// 写文件给接收卡的走线表地址
        /// </summary>
        public static PackageRequestWriteFile SetScanBoardRunLineTableNew(string portName, byte addr,byte portAddr,ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds a file write to the run-line table of a receiving board. The request carries
            // fileName and offset instead of a byte array, so the file content is supplied through
            // the PackageRequestWriteFile object and not built here.
            ushort addressHigh = (ushort)(AddressMapping.ScanBoardRunLineTableAddrNew >> 16);
            ushort addressLow = (ushort)AddressMapping.ScanBoardRunLineTableAddrNew;

            // Uses the same Device/CtrlSys routing as SetXbitGammaMode, with no explicit length
            // argument.
            PackageRequestWriteFile request = new PackageRequestWriteFile
                (portName, ComputerAddr, addr, (byte)AddressType.Device, portAddr, scanBoardAddr,
                addressHigh, addressLow, (byte)AddressSegment.CtrlSys, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 从发送卡读取扫描数量
        /// </summary>
        /// <param name="portName">连接端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="timeout">读写操作超时时间。单位：毫秒</param>
        /// <param name="tag">操作TAG</param>
        /// <param name="beginRequestEvent">请求发送事件</param>
        /// <param name="recvReplyEvent">应答接收事件</param>
        /// <returns>读取发送卡扫描数量数据报文</returns>
        public static PackageRequestReadData ReadScanerCountOfSenderCard(string portName, byte addr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads from ReadScanCardCountOfSenderAddr, which is a separate constant from the
            // ScanCardCountOfSenderAddr that WriteSenderCardToGetScanerCount writes to.
            uint address = AddressMapping.ReadScanCardCountOfSenderAddr;
            ushort addressHigh = (ushort)(address >> 16);
            ushort addressLow = (ushort)address;

            // AddressType.CtrlCard with a port address of 0x00 and a scan board address of 0x0000
            // sends the read to the sending card itself, so addr alone picks the target. The reply
            // length is ScanCardCountOfSenderOccupancy.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr,
                (byte)AddressType.CtrlCard, 0x00, 0x0000, addressHigh, addressLow, (byte)AddressSegment.CtrlSys, timeout, tag, 
                AddressMapping.ScanCardCountOfSenderOccupancy,
                beginRequestEvent, recvReplyEvent);

            return request;
        }

        /// <summary>
        /// 写发送卡 扫描数量
        /// </summary>
        /// <param name="portName">连接端口名称</param>
        /// <param name="addr">设备地址</param>
        /// <param name="timeout">读写操作超时时间。单位：毫秒</param>
        /// <param name="tag">操作TAG</param>
        /// <param name="beginRequestEvent">请求发送事件</param>
        /// <param name="recvReplyEvent">应答接收事件</param>
        /// <returns>写发送卡扫描数量数据报文</returns>
        public static PackageRequestWriteData WriteSenderCardToGetScanerCount(string portName, byte addr, byte portAddr,ushort scanBoardAddr, int timeout, string tag, bool bBroadcast,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The single value 0x01 is the only payload this method ever writes, and the length
            // argument below is also 0x01, matching this array.
            byte[] parameter = new byte[] { 0x01 };
            uint address = AddressMapping.ScanCardCountOfSenderAddr;
            ushort addressHigh = (ushort)(address >> 16);
            ushort addressLow = (ushort)address;

            // This request is typed CtrlCard like the read, but it forwards the caller's portAddr,
            // scanBoardAddr and bBroadcast instead of fixing them to zero.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)AddressType.CtrlCard, 
                portAddr, scanBoardAddr, addressHigh, addressLow, (byte)AddressSegment.CtrlSys, timeout, tag, bBroadcast, 
                parameter, 0x01, beginRequestEvent, recvReplyEvent);

            return request;
        }
    }
}
