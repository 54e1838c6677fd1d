/*
 * Builds the read and write request packets for single registers on a card, and decodes the read
 * replies. The registers cover per-port X/Y offsets, port heights, sender scan board fields and
 * the fiber input stretch settings. Each builder splits a 32-bit register address from
 * AddressMapping into high and low 16-bit halves and passes them, with a byte count and the
 * caller's port name, timeout, tag and callbacks, to a PackageRequestReadData or
 * PackageRequestWriteData. Per-port registers sit in several regions, chosen by comparing the port
 * index against ascending thresholds; the single-port parsers run that mapping backwards from the
 * reply's address. Every parser first calls IsPackageIntegrated with the byte count its matching
 * builder requested and decodes only when that returns true.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 读接收端端口高度

        /// <summary>
        /// 解析接收卡端口高度
        /// </summary>
        /// <param name="pack">要解析的包</param>
        /// <param name="portHeight">端口高度</param>
        /// <returns>解析成功返回true,否则返回false</returns>
        public static bool ParseAllPortHeight(PackageRequestReadData pack, out int[] portHeight)
        {
            // The reply is checked against Sender_AllDataSpaceOccupancy, the same length
            // ReadAllPortOffsetX and ReadAllPortOffsetY request, so one bulk reply can be decoded
            // by this parser and by both bulk offset parsers.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy) == false)
            {
                // On a failed check the out array is null, not an empty array, so callers must
                // test the return value before indexing it.
                portHeight = null;
                return false;

            }
            else
            {
                // Sixteen ports are decoded from fixed positions. Per-port records are 9 bytes
                // apart in three runs: ports 0-3 start at byte 83, ports 4-7 at byte 179, ports
                // 8-15 at byte 307. The height is the first 16-bit field of a record, the X offset
                // the second and the Y offset the third, as ParseAllPortOffsetX and
                // ParseAllPortOffsetY show.
                portHeight = new int[16];
                // Fields are little-endian, with the higher byte index as the high byte. Example:
                // Data[83]=0x40 and Data[84]=0x01 give (0x01 << 8) + 0x40 = 320. No sign is
                // applied, so results range from 0 to 65535.
                portHeight[0] = (pack.Data[84] << 8) + pack.Data[83];
                portHeight[1] = (pack.Data[93] << 8) + pack.Data[92];
                portHeight[2] = (pack.Data[102] << 8) + pack.Data[101];
                portHeight[3] = (pack.Data[111] << 8) + pack.Data[110];
                portHeight[4] = (pack.Data[180] << 8) + pack.Data[179];
                portHeight[5] = (pack.Data[189] << 8) + pack.Data[188];
                portHeight[6] = (pack.Data[198] << 8) + pack.Data[197];
                portHeight[7] = (pack.Data[207] << 8) + pack.Data[206];
                portHeight[8] = (pack.Data[308] << 8) + pack.Data[307];
                portHeight[9] = (pack.Data[317] << 8) + pack.Data[316];
                portHeight[10] = (pack.Data[326] << 8) + pack.Data[325];
                portHeight[11] = (pack.Data[335] << 8) + pack.Data[334];
                portHeight[12] = (pack.Data[344] << 8) + pack.Data[343];
                portHeight[13] = (pack.Data[353] << 8) + pack.Data[352];
                portHeight[14] = (pack.Data[362] << 8) + pack.Data[361];
                portHeight[15] = (pack.Data[371] << 8) + pack.Data[370];
                return true;
            }

        }
        #endregion

        #region PortOffsetX

        /// <summary>
        /// 读取端口偏移
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要读取的接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="index">要读取的端口号</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>读包</returns>
        public static PackageRequestReadData ReadPortOffsetX(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = 0;
            UInt16 lowAddr = 0;
            // Thresholds are tested from the largest down, so an index lands in the highest region
            // whose starting index it reaches. Reordering the branches would send high indices to
            // a lower region's address. Inside a region the address is the region base plus
            // PortOccupancy times the index counted from that region's first index.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                // The shift keeps bits 16-31 of the address and the cast on the next line keeps
                // bits 0-15. Example: an address of 0x00012345 gives highAddr 0x0001 and lowAddr
                // 0x2345.
                highAddr = (UInt16)((AddressMapping.PortOffsetXNew32Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New32PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXNew32Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetXNew16Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New16PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXNew16Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                // Indices below NewPortOccupancy use the original region with no rebasing: port n
                // sits at PortOffsetXAddr + n * PortOccupancy.
                highAddr = (UInt16)((AddressMapping.PortOffsetXAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXAddr + AddressMapping.PortOccupancy * index);
            }
            // The read length is PortOffsetXOccupancy, the same count ParsePortOffsetX checks the
            // reply against, so the two must change together.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, AddressMapping.PortOffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析读取端口偏移时回传的数据包
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetX">X方向的端口偏移</param>
        /// <returns></returns>
        public static bool ParsePortOffsetX(PackageRequestReadData pack, out int index, out int portOffsetX)
        {
            // Rebuilds the 32-bit register address from the halves stored on the packet, so the
            // port index can be recovered without the caller passing it back.
            uint addr = ((Convert.ToUInt32(pack.HighAddr)) << 16) + pack.LowAddr;
            // The first guess assumes the original region. If it reaches NewPortOccupancy the
            // address lies beyond that region, so each later stage rebases on the next region's
            // start address and adds that region's first index. A stage's value is kept unless it
            // falls outside that region's range, which undoes the branch choice made in
            // ReadPortOffsetX and SetPortOffsetX.
            index = (int)((addr - AddressMapping.PortOffsetXAddr) / AddressMapping.PortOccupancy);
            if (index >= AddressMapping.NewPortOccupancy)
            {
                index = (int)((addr - AddressMapping.PortOffsetXNewAddr) / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);
                // A negative index, or one at or past New16PortOccupancy, means the address is not
                // in the PortOffsetXNewAddr region, so the New16 region is tried next.
                if (index < 0 || index >= AddressMapping.New16PortOccupancy)
                {
                    index = (int)((addr - AddressMapping.PortOffsetXNew16Addr) / AddressMapping.PortOccupancy + AddressMapping.New16PortOccupancy);
                    // An index at or past New32PortOccupancy after the New16 rebasing means the
                    // address belongs to the New32 region, which is the last one tried.
                    if (index >= AddressMapping.New32PortOccupancy)
                    {
                        index = (int)((addr - AddressMapping.PortOffsetXNew32Addr) / AddressMapping.PortOccupancy + AddressMapping.New32PortOccupancy);
                    }
                }
            }
            // index is already set here, so even a failed integrity check reports which port the
            // reply belonged to; only the offset is zeroed.
            if (IsPackageIntegrated(pack, AddressMapping.PortOffsetXOccupancy) == false)
            {
                portOffsetX = 0;
                return false;

            }
            else
            {
                // ParseData turns the reply payload into the single offset value returned through
                // portOffsetX.
                ParseData(pack, out portOffsetX);
                return true;
            }



        }

        /// <summary>
        /// 生成设置端口硬件偏移时的写包
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要编程的板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetX">x方向的端口偏移</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPortOffsetX(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int portOffsetX, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] datas;
            // The payload is built before the address. PatchDataWithoutUnLockCodes takes
            // portOffsetX and PortOffsetXOccupancy, and that same byte count is later given to the
            // request.
            PatchDataWithoutUnLockCodes(out datas, AddressMapping.PortOffsetXOccupancy, portOffsetX);
            UInt16 highAddr = 0;
            UInt16 lowAddr = 0;

            // Same region choice as ReadPortOffsetX, so a write and a read for one index hit the
            // same register. Changing one without the other would make read-back disagree with
            // what was written.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetXNew32Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New32PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXNew32Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetXNew16Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New16PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXNew16Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetXAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetXAddr + AddressMapping.PortOccupancy * index);
            }
            // bBroadcast is forwarded to the packet, while addr still goes in the card address
            // position.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, bBroadcast, datas, AddressMapping.PortOffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 读取新卡端口偏移
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要读取的接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="index">要读取的端口号</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>读包</returns>
        private static PackageRequestReadData ReadNewPortOffsetX(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Always uses the PortOffsetXNewAddr region whatever the index, so index is expected
            // to be at least NewPortOccupancy. A smaller index makes the offset term negative and
            // points below that base; ReadPortOffsetX handles every region.
            UInt16 highAddr = (UInt16)((AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, AddressMapping.PortOffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析读取新卡端口偏移时回传的数据包
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetX">X方向的端口偏移</param>
        /// <returns></returns>
        private static bool ParseNewPortOffsetX(PackageRequestReadData pack, out int index, out int portOffsetX)
        {
            uint addr = ((Convert.ToUInt32(pack.HighAddr)) << 16) + pack.LowAddr;
            // The offset from the new region's base, divided by PortOccupancy, counts ports within
            // that region. Example: if PortOccupancy were 8, an address 24 above the base gives
            // index NewPortOccupancy + 3. This only holds for replies to requests built by
            // ReadNewPortOffsetX.
            uint subIndex = addr - AddressMapping.PortOffsetXNewAddr;
            index = (int)(subIndex / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);
            // As in ParsePortOffsetX, index is set before the integrity check and is still
            // reported when false is returned.
            if (IsPackageIntegrated(pack, AddressMapping.PortOffsetXOccupancy) == false)
            {
                portOffsetX = 0;
                return false;

            }
            else
            {
                ParseData(pack, out portOffsetX);
                return true;
            }



        }

        /// <summary>
        /// 生成设置新卡端口硬件偏移时的写包
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要编程的板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetX">x方向的端口偏移</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        private static PackageRequestWriteData SetNewPortOffsetX(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int portOffsetX, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] datas;
            // The payload is produced the same way as in SetPortOffsetX; only the address differs.
            PatchDataWithoutUnLockCodes(out datas, AddressMapping.PortOffsetXOccupancy, portOffsetX);
            // Like ReadNewPortOffsetX, this assumes index is at least NewPortOccupancy and never
            // looks at the other regions.
            UInt16 highAddr = (UInt16)((AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.PortOffsetXNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, bBroadcast, datas, AddressMapping.PortOffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        ///  读取所有端口偏移
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要读取的接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="index">要读取的端口号</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>读包</returns>
        public static PackageRequestReadData ReadAllPortOffsetX(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The high half comes from the block's base address alone. The low half below is
            // also taken from the base address.
            UInt16 highAddr = (UInt16)(AddressMapping.Sender_AllDataAddr >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Sender_AllDataAddr);
            // The reply length is Sender_AllDataSpaceOccupancy, which ParseAllPortHeight,
            // ParseAllPortOffsetX and ParseAllPortOffsetY all check, so one reply to this request
            // can feed all three parsers.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.Sender_AllDataSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析读取所有端口偏移时回传的数据包
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="portOffsetX">X方向的端口偏移</param>
        /// <returns></returns>
        public static bool ParseAllPortOffsetX(PackageRequestReadData pack, out int[] portOffsetX)
        {
            // The check uses the bulk block length, not PortOffsetXOccupancy, so only replies to
            // ReadAllPortOffsetX or ReadAllPortOffsetY pass it.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy) == false)
            {
                portOffsetX = null;
                return false;

            }
            else
            {
                // Same 9-byte record layout as ParseAllPortHeight, two bytes further on: port 0 at
                // bytes 85-86, port 4 at 181-182, port 8 at 309-310.
                portOffsetX = new int[16];
                // Example: Data[85]=0x10 and Data[86]=0x00 give 16. No sign extension is applied,
                // so the result is never negative.
                portOffsetX[0] = (pack.Data[86] << 8) + pack.Data[85];
                portOffsetX[1] = (pack.Data[95] << 8) + pack.Data[94];
                portOffsetX[2] = (pack.Data[104] << 8) + pack.Data[103];
                portOffsetX[3] = (pack.Data[113] << 8) + pack.Data[112];
                portOffsetX[4] = (pack.Data[182] << 8) + pack.Data[181];
                portOffsetX[5] = (pack.Data[191] << 8) + pack.Data[190];
                portOffsetX[6] = (pack.Data[200] << 8) + pack.Data[199];
                portOffsetX[7] = (pack.Data[209] << 8) + pack.Data[208];
                portOffsetX[8] = (pack.Data[310] << 8) + pack.Data[309];
                portOffsetX[9] = (pack.Data[319] << 8) + pack.Data[318];
                portOffsetX[10] = (pack.Data[328] << 8) + pack.Data[327];
                portOffsetX[11] = (pack.Data[337] << 8) + pack.Data[336];
                portOffsetX[12] = (pack.Data[346] << 8) + pack.Data[345];
                portOffsetX[13] = (pack.Data[355] << 8) + pack.Data[354];
                portOffsetX[14] = (pack.Data[364] << 8) + pack.Data[363];
                portOffsetX[15] = (pack.Data[373] << 8) + pack.Data[372];
                return true;
            }
        }
        #endregion

        #region PortOffsetY

        /// <summary>
        /// 读取端口偏移
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要读取的接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="index">要读取的端口号</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>读包</returns>
        public static PackageRequestReadData ReadPortOffsetY(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 highAddr = 0;
            UInt16 lowAddr = 0;
            // Y uses the same region thresholds and PortOccupancy stride as X, with the
            // PortOffsetY bases in place of the PortOffsetX ones.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYNew32Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New32PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYNew32Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYNew16Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New16PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYNew16Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                // Ports below NewPortOccupancy: port n sits at PortOffsetYAddr + n *
                // PortOccupancy.
                highAddr = (UInt16)((AddressMapping.PortOffsetYAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYAddr + AddressMapping.PortOccupancy * index);
            }
            // The read length PortOffsetYOccupancy must match the count ParsePortOffsetY checks.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, AddressMapping.PortOffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析读取端口偏移时回传的数据包
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetY">Y方向的端口偏移</param>
        /// <returns></returns>
        public static bool ParsePortOffsetY(PackageRequestReadData pack, out int index, out int portOffsetY)
        {
            // The address is rebuilt from the packet's stored halves, as in ParsePortOffsetX.
            uint addr = ((Convert.ToUInt32(pack.HighAddr)) << 16) + pack.LowAddr;
            // Same cascade as ParsePortOffsetX, measured against the PortOffsetY bases. Each stage
            // rebases on the next region's start address and keeps its value unless it falls
            // outside that region's index range.
            index = (int)((addr - AddressMapping.PortOffsetYAddr) / AddressMapping.PortOccupancy);
            if(index >= AddressMapping.NewPortOccupancy)
            {
                index = (int)((addr - AddressMapping.PortOffsetYNewAddr) / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);
                // A negative index, or one at or past New16PortOccupancy, sends the address on to
                // the New16 region.
                if (index < 0 || index >= AddressMapping.New16PortOccupancy)
                {
                    index = (int)((addr - AddressMapping.PortOffsetYNew16Addr) / AddressMapping.PortOccupancy + AddressMapping.New16PortOccupancy);
                    if (index >= AddressMapping.New32PortOccupancy)
                    {
                        index = (int)((addr - AddressMapping.PortOffsetYNew32Addr) / AddressMapping.PortOccupancy + AddressMapping.New32PortOccupancy);
                    }
                }
            }
            
            // index is set before this check, so a failed reply still tells which port it was for.
            if (IsPackageIntegrated(pack, AddressMapping.PortOffsetYOccupancy) == false)
            {
                portOffsetY = 0;
                return false;

            }
            else
            {
                // ParseData gives the single Y offset value from the reply payload.
                ParseData(pack, out portOffsetY);
                return true;
            }
        }

        /// <summary>
        /// 生成设置端口硬件偏移时的写包
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要编程的板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetY">y方向的端口偏移</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPortOffsetY(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int portOffsetY, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] datas;
            // The payload comes from portOffsetY with PortOffsetYOccupancy bytes, the same count
            // given to the request below.
            PatchDataWithoutUnLockCodes(out datas, AddressMapping.PortOffsetYOccupancy, portOffsetY);
            UInt16 highAddr = 0;
            UInt16 lowAddr = 0;
            // Must choose regions exactly as ReadPortOffsetY does, or a written value would not be
            // found by the matching read.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYNew32Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New32PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYNew32Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYNew16Addr + (AddressMapping.PortOccupancy *(index - AddressMapping.New16PortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYNew16Addr + (AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                highAddr = (UInt16)((AddressMapping.PortOffsetYAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (UInt16)(AddressMapping.PortOffsetYAddr + AddressMapping.PortOccupancy * index);
            }
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, bBroadcast, datas, AddressMapping.PortOffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 读取新卡端口偏移
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要读取的接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="index">要读取的端口号</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>读包</returns>
        private static PackageRequestReadData ReadNewPortOffsetY(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Fixed to the PortOffsetYNewAddr region, so index is expected to be at least
            // NewPortOccupancy.
            UInt16 highAddr = (UInt16)((AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, AddressMapping.PortOffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析读取新卡端口偏移时回传的数据包
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetY">Y方向的端口偏移</param>
        /// <returns></returns>
        private static bool ParseNewPortOffsetY(PackageRequestReadData pack, out int index, out int portOffsetY)
        {
            uint addr = ((Convert.ToUInt32(pack.HighAddr)) << 16) + pack.LowAddr;
            // The port index is this offset divided by PortOccupancy, plus NewPortOccupancy, the
            // first index of the region.
            uint subIndex = addr - AddressMapping.PortOffsetYNewAddr;
            index = (int)(subIndex / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);

            // index stays set even when the reply fails the check.
            if (IsPackageIntegrated(pack, AddressMapping.PortOffsetYOccupancy) == false)
            {
                portOffsetY = 0;
                return false;

            }
            else
            {
                ParseData(pack, out portOffsetY);
                return true;
            }
        }

        /// <summary>
        /// 生成设置新卡端口硬件偏移时的写包
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要编程的板卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="index">端口号</param>
        /// <param name="portOffsetY">y方向的端口偏移</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        private static PackageRequestWriteData SetNewPortOffsetY(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int portOffsetY, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] datas;
            // The payload is built as in SetPortOffsetY; the address is fixed to the new region.
            PatchDataWithoutUnLockCodes(out datas, AddressMapping.PortOffsetYOccupancy, portOffsetY);
            // Same assumption as ReadNewPortOffsetY: index at least NewPortOccupancy.
            UInt16 highAddr = (UInt16)((AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy *(index - AddressMapping.NewPortOccupancy))) >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.PortOffsetYNewAddr + (AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, highAddr,
                                    lowAddr, 0, timeout, tag, bBroadcast, datas, AddressMapping.PortOffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        ///  读取所有端口偏移
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">要读取的接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="index">要读取的端口号</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>读包</returns>
        public static PackageRequestReadData ReadAllPortOffsetY(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This request is identical to the one ReadAllPortOffsetX builds, since both read the
            // whole Sender_AllData block from its base.
            UInt16 highAddr = (UInt16)(AddressMapping.Sender_AllDataAddr >> 16);
            UInt16 lowAddr = (UInt16)(AddressMapping.Sender_AllDataAddr);
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.Sender_AllDataSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析读取所有端口偏移时回传的数据包
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="portOffsetY">Y方向的端口偏移</param>
        /// <returns></returns>
        public static bool ParseAllPortOffsetY(PackageRequestReadData pack, out int[] portOffsetY)
        {
            // As in the other bulk parsers, failure leaves the out array null.
            if (IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy) == false)
            {
                portOffsetY = null;
                return false;

            }
            else
            {
                // Y offsets are the third 16-bit field of each 9-byte record: port 0 at bytes
                // 87-88, port 4 at 183-184, port 8 at 311-312.
                portOffsetY = new int[16];
                // Little-endian and unsigned, as in the height and X tables. Example:
                // Data[87]=0xFF and Data[88]=0x00 give 255.
                portOffsetY[0] = (pack.Data[88] << 8) + pack.Data[87];
                portOffsetY[1] = (pack.Data[97] << 8) + pack.Data[96];
                portOffsetY[2] = (pack.Data[106] << 8) + pack.Data[105];
                portOffsetY[3] = (pack.Data[115] << 8) + pack.Data[114];
                portOffsetY[4] = (pack.Data[184] << 8) + pack.Data[183];
                portOffsetY[5] = (pack.Data[193] << 8) + pack.Data[192];
                portOffsetY[6] = (pack.Data[202] << 8) + pack.Data[201];
                portOffsetY[7] = (pack.Data[211] << 8) + pack.Data[210];
                portOffsetY[8] = (pack.Data[312] << 8) + pack.Data[311];
                portOffsetY[9] = (pack.Data[321] << 8) + pack.Data[320];
                portOffsetY[10] = (pack.Data[330] << 8) + pack.Data[329];
                portOffsetY[11] = (pack.Data[339] << 8) + pack.Data[338];
                portOffsetY[12] = (pack.Data[348] << 8) + pack.Data[347];
                portOffsetY[13] = (pack.Data[357] << 8) + pack.Data[356];
                portOffsetY[14] = (pack.Data[366] << 8) + pack.Data[365];
                portOffsetY[15] = (pack.Data[375] << 8) + pack.Data[374];

                return true;
            }
        }
        #endregion

        #region 发送端扫描板字段

        /// <summary>
        /// 空闲的发送端口
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="senderAddr">发送器地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="portInde">端口索引</param>
        /// <param name="freeIndex">空闲的发送端口的索引</param>
        /// <param name="datas">数据</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetFreeSenderPorts(string portName, byte senderAddr, int timeout, string tag, bool bBroadcast, int portInde, int freeIndex, byte[] datas, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Each sender port owns a 16 * 1024 = 16384-byte window starting at
            // SenderPortCardsAddr, and each free slot inside it is 16 bytes. Example: portInde=2
            // and freeIndex=3 give SenderPortCardsAddr + 32768 + 48, i.e. base + 32816.
            ushort highAddr = (ushort)((AddressMapping.SenderPortCardsAddr + portInde * 16 * 1024 + freeIndex * 16) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.SenderPortCardsAddr + portInde * 16 * 1024 + freeIndex * 16);
            // The write length is taken from datas itself, so datas must not be null, or reading
            // Length throws NullReferenceException.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, senderAddr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, datas, datas.Length, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 发送端包围盒模式
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="senderindex">发送器索引</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetSenderVideoEnclosingMode(string portName, byte senderindex, string tag, ushort width, ushort height, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A single fixed register with no per-port indexing.
            ushort highAddr = (ushort)(AddressMapping.SenderVideoEnclosingAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.SenderVideoEnclosingAddr);
            // The buffer length comes from SenderVideoEnclosingAddrOccupancy and must be at least
            // 4, since four bytes are written; any bytes past the fourth stay zero.
            int datalen = AddressMapping.SenderVideoEnclosingAddrOccupancy;
            byte[] data = new byte[datalen];
            // Width and height are little-endian 16-bit values. Example: width 1920 (0x0780) gives
            // data[0]=0x80 and data[1]=0x07; height follows in bytes 2-3 the same way.
            data[0] = (byte)(width % 0x100);
            data[1] = (byte)(width / 0x100);
            data[2] = (byte)(height % 0x100);
            data[3] = (byte)(height / 0x100);
            // Unlike the other builders, the timeout is fixed at 1000 and broadcast is off.
            // senderindex goes in the card address position.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, senderindex, 0, 0, 0, highAddr, lowAddr, 0, 1000, tag, false, data, datalen, beginRequestEvent, recvReplyEvent);
            return request;
        }
        #endregion

        #region 光纤输入端拉伸

        /// <summary>
        /// 获取光纤输入拉伸使能状态
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadScaleEn(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highAddr = (ushort)(AddressMapping.DVIScaleEnAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DVIScaleEnAddr);
            // The read length DVIScaleEnOccupancy is the count ParseScaleEn checks and SetScaleEn
            // writes.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DVIScaleEnOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析光纤输入拉伸使能状态
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="isEnableScale">光纤输入拉伸使能状态,X表示显示屏压控拉伸,其他表示都不拉伸</param>
        /// <returns></returns>
        public static bool ParseScaleEn(PackageRequestReadData pack, out bool isEnableScale)
        {
            // Set before the check, so the out value is false whenever the reply is incomplete.
            isEnableScale = false;
            if (IsPackageIntegrated(pack, AddressMapping.DVIScaleEnOccupancy) == false)
            {
                return false;
            }
            else
            {
                // Only the first byte is examined. Only 0x58, the ASCII 'X' the parameter note
                // describes, counts as enabled; any other value reads as disabled, including the
                // 0xFF that SetScaleEn writes.
                if(pack.Data[0] == 0x58)
                {
                    isEnableScale = true;
                }
                return true;
            }
        }

        /// <summary>
        /// 设置光纤输入拉伸使能状态
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="isEnableScale">光纤输入拉伸使能状态,X表示显示屏压控拉伸,其他表示都不拉伸</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScaleEn(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isEnableScale, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The array is sized by DVIScaleEnOccupancy and only byte 0 is set; any further bytes
            // are written as zero.
            byte[] datas = new byte[AddressMapping.DVIScaleEnOccupancy];
            if(isEnableScale)
            {
                datas[0] = 0x58;
            }
            else
            {
                // Disabled is written as 0xFF, and ParseScaleEn treats any byte other than 0x58 as
                // disabled, so a write followed by a read gives back the same flag.
                datas[0] = 0xFF;
            }
            ushort highAddr = (ushort)(AddressMapping.DVIScaleEnAddr >> 16);
            ushort lowAddr = (ushort)AddressMapping.DVIScaleEnAddr;
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, datas, AddressMapping.DVIScaleEnOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 读取拉伸垂直参数
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadColScalePara(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highAddr = (ushort)(AddressMapping.ColScaleParaAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.ColScaleParaAddr);
            // The byte count ColScaleParAOccupancy is shared with ParseColScalePara and
            // SetColScalePara; all three must agree for the integrity check to pass.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.ColScaleParAOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析拉伸垂直参数
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="colScalePar">垂直拉伸参数</param>
        /// <returns></returns>
        public static bool ParseColScalePara(PackageRequestReadData pack, out int colScalePar)
        {

            // A reply shorter or otherwise failing the check gives 0 and false, so 0 cannot be
            // told apart from a failed read without the return value.
            if (IsPackageIntegrated(pack, AddressMapping.ColScaleParAOccupancy) == false)
            {
                colScalePar = 0;
                return false;
            }
            else
            {
                // ParseData decodes the payload into the single vertical stretch value.
                ParseData(pack, out colScalePar);
                return true;
            }
        }

        /// <summary>
        /// 设置拉伸垂直参数
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="bBroadcast">是否是广播包</param>
        /// <param name="colScalePar">垂直拉伸参数</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetColScalePara(string portName, byte addr, int timeout, string tag, bool bBroadcast, int colScalePar, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] datas;
            // The payload is produced from colScalePar with ColScaleParAOccupancy bytes, the same
            // length passed to the write request.
            PatchDataWithoutUnLockCodes(out datas, AddressMapping.ColScaleParAOccupancy, colScalePar);
            ushort highAddr = (ushort)(AddressMapping.ColScaleParaAddr >> 16);
            ushort lowAddr = (ushort)AddressMapping.ColScaleParaAddr;
            // Uses the same fixed address as ReadColScalePara, so the value can be read back with
            // that builder and ParseColScalePara.
            PackageRequestWriteData request = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, datas, AddressMapping.ColScaleParAOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 读取行拉伸结尾位置
        /// </summary>
        /// <param name="portName">连接设备的串口</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">线程间传递参数</param>
        /// <param name="beginRequestEvent">开始发送数据时调用的方法</param>
        /// <param name="recvReplyEvent">接收到数据时调用的方法</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadEndColScalePos(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort highAddr = (ushort)(AddressMapping.EndColScalePosAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.EndColScalePosAddr);
            // EndColScalePosOccupancy sets the read length and must match the count
            // ParseEndColScalePos checks.
            PackageRequestReadData request = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.EndColScalePosOccupancy, beginRequestEvent, recvReplyEvent);
            return request;
        }

        /// <summary>
        /// 解析行拉伸结尾位置
        /// </summary>
        /// <param name="pack">读取放回的数据包</param>
        /// <param name="endColScalePos">行拉伸结尾位置</param>
        /// <returns></returns>
        public static bool ParseEndColScalePos(PackageRequestReadData pack, out int endColScalePos)
        {

            // On a failed check the out value is 0 and the method returns false.
            if (IsPackageIntegrated(pack, AddressMapping.EndColScalePosOccupancy) == false)
            {
                endColScalePos = 0;
                return false;
            }
            else
            {
                // ParseData turns the reply payload into the end position value.
                ParseData(pack, out endColScalePos);
                return true;
            }
        }
        #endregion
    }
}
