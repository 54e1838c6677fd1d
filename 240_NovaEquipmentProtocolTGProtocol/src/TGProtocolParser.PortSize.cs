/*
 * Builds read and write request packets for per-port enable, width and height values held in a
 * 32-bit device register space, and decodes replies back into a port index and value. Each value
 * sits in one of four address regions: a base region for indexes below NewPortOccupancy, then
 * regions whose first indexes are NewPortOccupancy, New16PortOccupancy and New32PortOccupancy,
 * each with its own base address and a per-port stride of PortOccupancy. Request builders map an
 * index to its region and split the address into 16-bit halves. Parsers join the halves from the
 * reply and walk the regions in the same order to recover the index. The ReadAll methods fetch one
 * block at Sender_AllDataAddr, from which ParseAllPortEnable and ParseAllPortWidth pick fixed byte
 * offsets for sixteen ports.
 */
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 端口开关
        /// <summary>
        /// 端口开关解析（获）
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="index"></param>
        /// <param name="PortEnable"></param>
        /// <returns></returns>
        public static bool ParsePortEnable(PackageRequestReadData pack,out int index,out int PortEnable)
        {
            // Rebuilds the 32-bit register address the request was sent to from its two 16-bit
            // halves. For example, HighAddr 0x0001 and LowAddr 0x2345 give 0x00012345. The port
            // index comes from this address, not from the reply payload.
            uint dwAddr = ((uint)(pack.HighAddr)<<16) + pack.LowAddr;

            // First assume the base region: the distance from PortEnableAddr divided by the
            // per-port stride is the index. A result at or past NewPortOccupancy means the address
            // lies beyond the base region, so it is recomputed below.
            index = (int)((dwAddr - AddressMapping.PortEnableAddr) / AddressMapping.PortOccupancy);
            // Indexes are recovered region by region in ascending order. Each later step adds that
            // region's first index, so the result stays a global port number rather than a
            // position inside one region.
            if (index >= AddressMapping.NewPortOccupancy)//后40位端口区域
            {
                // Measure from the second region's base and add NewPortOccupancy. For example, an
                // address two strides past PortEnableNextAddr yields NewPortOccupancy + 2.
                index = (int)((dwAddr - AddressMapping.PortEnableNextAddr) / AddressMapping.PortOccupancy) + AddressMapping.NewPortOccupancy;
                // Same staging one level deeper. The 16- and 32-port bases lie below
                // PortEnableNextAddr, so their replies come out negative when measured against it
                // and are then measured again from PortEnableNext16Addr.
                if (index < 0 || index >= AddressMapping.New16PortOccupancy)
                {
                    // Same arithmetic against the 16-port base, adding New16PortOccupancy. A
                    // result that still reaches New32PortOccupancy is measured once more, from the
                    // last region's base.
                    index = (int)((dwAddr - AddressMapping.PortEnableNext16Addr) / AddressMapping.PortOccupancy) + AddressMapping.New16PortOccupancy;
                    if (index >= AddressMapping.New32PortOccupancy)
                    {
                        index = (int)((dwAddr - AddressMapping.PortEnableNext32Addr) / AddressMapping.PortOccupancy) + AddressMapping.New32PortOccupancy;
                    }
                }
            }

            // The index is already set before the length check, so callers receive it even when
            // the reply is rejected. The value is read only when IsPackageIntegrated accepts the
            // reply for PortEnableOccupancy bytes.
            if (!IsPackageIntegrated(pack, AddressMapping.PortEnableOccupancy))
            {
                // A rejected reply reports 0 together with false, so callers must look at the
                // return value rather than trust the 0.
                PortEnable = 0;
                return false;
            }
            else
            {
                // Turning the payload into an int is left to the shared ParseData helper, as in
                // every single-value parser in this file.
                ParseData(pack, out PortEnable);
                return true;
            }

        }

        /// <summary>
        ///  设置端口开关
        /// </summary>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPortEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int portEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Encodes portEnable into a payload of PortEnableOccupancy bytes. The same length is
            // passed to the packet below, so the two must stay in step.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PortEnableOccupancy, portEnable);

            ushort addrH = 0;
            ushort addrL = 0;
            // Regions are tested from the highest starting index down, so an index lands in the
            // last region whose start it reaches. Reordering these branches would send higher
            // indexes to a lower region's addresses.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                // Address = region base + stride × position within the region. The high 16 bits go
                // to addrH, and the ushort cast keeps the low 16 bits in addrL. For example, a
                // base of 0x0001FFF0 plus 0x20 gives 0x00020010, so addrH is 0x0002 and addrL is
                // 0x0010.
                addrH = (ushort)((AddressMapping.PortEnableNext32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortEnableNext32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortEnableNext16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortEnableNext16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                // The base region needs no subtraction: index 0 maps to PortEnableAddr itself, and
                // index n maps to n strides past it.
                addrH = (ushort)((AddressMapping.PortEnableAddr + AddressMapping.PortOccupancy * index) >> 16);
                addrL = (ushort)((AddressMapping.PortEnableAddr + AddressMapping.PortOccupancy * index));
            }

            // The packet carries the source ComputerAddr, the target device addr, the split
            // register address and the payload with its length. The fixed zero arguments are the
            // same in every builder in this file.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag, bBroadcast,
                    data, AddressMapping.PortEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取新增端口是否禁用
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>0-39
        /// <param name="recvReplyEvent"></param>
        public static PackageRequestReadData ReadNewPortEnable(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH;
            ushort addrL;
            // Addresses only the region starting at PortEnableNextAddr. The index is a global port
            // number, so NewPortOccupancy is subtracted first. For example, index NewPortOccupancy
            // + 3 reads three strides past that base.
            addrH = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
            addrL = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));

            // The read request names PortEnableOccupancy as its length, and ParseNewPortEnable
            // later checks the reply against that same length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.PortEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析新增端口开关状态
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="index">端口号 0-39</param>
        /// <param name="PortEnable"></param>
        /// <returns></returns>
        public static bool ParseNewPortEnable(PackageRequestReadData pack, out int index, out int PortEnable)
        {
            uint dwAddr = ((uint)(pack.HighAddr) << 16) + pack.LowAddr;

            // Offset from the second region's base. Unlike ParsePortEnable, no other region is
            // tried, so the index matches the request only for replies to addresses built from
            // PortEnableNextAddr.
            uint dwOfs = dwAddr - AddressMapping.PortEnableNextAddr;
            // Turns the offset back into a global index as offset / stride + NewPortOccupancy, the
            // inverse of the address built in ReadNewPortEnable.
            index = (int)(dwOfs / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);

            // As in ParsePortEnable, the index is reported even when the length check fails.
            if (!IsPackageIntegrated(pack, AddressMapping.PortEnableOccupancy))
            {
                // 解析数据长度是否正确
                PortEnable = 0;
                return false;
            }
            else
            {
                ParseData(pack, out PortEnable);
                return true;
            }
        }

        /// <summary>
        /// 设置新增端口开关（设b)
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="index"></param>
        /// <param name="portEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetNewPortEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int portEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Payload of PortEnableOccupancy bytes, the same length named in the packet below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PortEnableOccupancy, portEnable);

           
            ushort addrH;
            ushort addrL;
            // Same single-region mapping as ReadNewPortEnable, so a write and its read-back hit
            // the same address for a given index.
            addrH = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
            addrL = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            

            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    bBroadcast, data, AddressMapping.PortEnableOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }


        /// <summary>
        /// 读取所有端口开关
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadAllPortEnable(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH;
            ushort addrL;
            // The whole block at Sender_AllDataAddr is requested whatever the index.
            // ParseAllPortEnable then picks each port's enable byte out of the reply.
            addrH = (ushort)(AddressMapping.Sender_AllDataAddr >> 16);
            addrL = (ushort)(AddressMapping.Sender_AllDataAddr);
           

            // The length Sender_AllDataSpaceOccupancy is exactly what ParseAllPortEnable and
            // ParseAllPortWidth require before they read any offset.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.Sender_AllDataSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析端口开关数据全
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="PortEnable"></param>
        /// <returns></returns>
        public static bool ParseAllPortEnable(PackageRequestReadData pack, out int[] PortEnable)
        {
            // The reply length is checked against the full block length first. The fixed offsets
            // below reach up to byte 367 and assume that block.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy))
            {
                // 解析数据长度是否正确
                PortEnable = null;
                return false;
            }
            else
            {
                // Sixteen ports are read from three groups of the block: 80–107, 176–203 and
                // 304–367. Within a group, consecutive ports are 9 bytes apart, and each enable
                // value is a single byte. For example, port 2 is at 80 + 2×9 = 98, and port 9 is
                // at 304 + 9 = 313.
                PortEnable = new int[16];
                //old
                PortEnable[0] = pack.Data[80];
                PortEnable[1] = pack.Data[89];
                PortEnable[2] = pack.Data[98];
                PortEnable[3] = pack.Data[107];
                //old
                PortEnable[4] = pack.Data[176];
                // The second group restarts at 176 and still steps by 9, so port 5 is at 176 + 9 =
                // 185.
                PortEnable[5] = pack.Data[185];
                PortEnable[6] = pack.Data[194];
                PortEnable[7] = pack.Data[203];
                //new
                PortEnable[8] = pack.Data[304];
                // The third group starts at 304 and holds ports 8–15. Port 15 is at 304 + 7×9 =
                // 367, the highest offset this method reads.
                PortEnable[9] = pack.Data[313];
                PortEnable[10] = pack.Data[322];
                PortEnable[11] = pack.Data[331];
                PortEnable[12] = pack.Data[340];
                PortEnable[13] = pack.Data[349];
                PortEnable[14] = pack.Data[358];
                PortEnable[15] = pack.Data[367];
                return true;
            }
        }

        /// <summary>
        /// 设置所有端口开关
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="portEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPortEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, int portIndex, byte[] portEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Picks the region base from portIndex, testing the highest start first as the
            // single-value SetPortEnable does. The switch below then adds the offset within that
            // region.
            uint dwAddr = AddressMapping.PortEnableAddr;

            if (portIndex >= AddressMapping.New32PortOccupancy)
            {
                dwAddr = AddressMapping.PortEnableNext32Addr;
            }
            else if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                dwAddr = AddressMapping.PortEnableNext16Addr;
            }
            else if (portIndex >= AddressMapping.NewPortOccupancy)
            {
                dwAddr = AddressMapping.PortEnableNextAddr;
            }

            // Indexes 0–3 step 9 bytes from the chosen base, and 4–7 start again at the base and
            // step 9. Indexes 8–15 step by PortOccupancy from New16PortOccupancy, and every other
            // index steps from New32PortOccupancy. For example, portIndex 2 adds 18, and portIndex
            // 6 adds (6 − 4) × 9 = 18. The 9-byte step is the same spacing ParseAllPortEnable
            // reads back.
            switch (portIndex)
            {
                case 0:
                    dwAddr += (uint)(portIndex * 9);
                    break;
                case 1:
                    dwAddr += (uint)(portIndex * 9);
                    break;
                case 2:
                    dwAddr += (uint)(portIndex * 9);
                    break;
                case 3:
                    dwAddr += (uint)(portIndex * 9);
                    break;
                case 4:
                    // Counted from 4, so the second group of four ports reuses offsets 0, 9, 18
                    // and 27.
                    dwAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 5:
                    dwAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 6:
                    dwAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 7:
                    dwAddr += (uint)((portIndex - 4) * 9);
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    // Indexes 8–15 are offset by whole strides of PortOccupancy from the first
                    // index of the 16-port region.
                    dwAddr += (uint)((portIndex - AddressMapping.New16PortOccupancy) * AddressMapping.PortOccupancy);
                    break;
                default:
                    // Any other index, negative ones included, is offset in strides of
                    // PortOccupancy from New32PortOccupancy.
                    dwAddr += (uint)((portIndex - AddressMapping.New32PortOccupancy) * AddressMapping.PortOccupancy);
                    break;
            }
            ushort addrH;
            ushort addrL;
            // Splits the final address into its high and low 16-bit halves for the packet.
            addrH = (ushort)(dwAddr >> 16);
            addrL = (ushort)dwAddr;

            // The caller's portEnable array goes out as the payload as it is. The int overload
            // instead encodes through PatchDataWithoutUnLockCodes. The length passed here is
            // MasterOrSlaveSetOccupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag, bBroadcast,
                    portEnable, AddressMapping.MasterOrSlaveSetOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region 端口宽度
        /// <summary>
        /// 读取端口宽度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadPortWidth(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH = 0;
            ushort addrL = 0;
            // Same four-region mapping as SetPortEnable, but with the PortWidth bases. The highest
            // region start is tested first, so each index falls in the last region it reaches.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortWidthNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortWidthNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                addrH = (ushort)((AddressMapping.PortWidthAddr + AddressMapping.PortOccupancy * index) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthAddr + AddressMapping.PortOccupancy * index));
            }
            // ParsePortWidth checks the reply against the same read length, PortWidthOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.PortWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析端口宽度（获）
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="index"></param>
        /// <param name="portWidth"></param>
        /// <returns></returns>
        public static bool ParsePortWidth(PackageRequestReadData pack, out int index, out int portWidth)
        {
            // Index recovery mirrors ParsePortEnable with the PortWidth bases. It tries the base
            // region, then the second, then the 16-port and 32-port regions.
            uint dwAddr = ((uint)(pack.HighAddr) << 16) + pack.LowAddr;

            // For example, an address three strides past PortWidthAddr gives index 3, and recovery
            // stops here if 3 is below NewPortOccupancy.
            index = (int)((dwAddr - AddressMapping.PortWidthAddr) / AddressMapping.PortOccupancy);
            if (index >= AddressMapping.NewPortOccupancy)//后40位端口区域
            {
                index = (int)((dwAddr - AddressMapping.PortWidthNewAddr) / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);
                // A negative or too-large result means the address lies in a later region. The
                // index is then measured again from PortWidthNew16Addr, adding New16PortOccupancy.
                if (index < 0 || index >= AddressMapping.New16PortOccupancy)
                {
                    index = (int)((dwAddr - AddressMapping.PortWidthNew16Addr) / AddressMapping.PortOccupancy + AddressMapping.New16PortOccupancy);
                    if (index >= AddressMapping.New32PortOccupancy)
                    {
                        index = (int)((dwAddr - AddressMapping.PortWidthNew32Addr) / AddressMapping.PortOccupancy + AddressMapping.New32PortOccupancy);
                    }
                }
            }
            // The index is computed even when the length check fails, and portWidth is then 0.
            if (!IsPackageIntegrated(pack, AddressMapping.PortWidthOccupancy))
            {
                // 解析数据长度是否正确
                portWidth = 0;
                return false;
            }
            else
            {
                ParseData(pack, out portWidth);
                return true;
            }
        }
        /// <summary>
        /// 设置端口宽度
        /// </summary>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPortWidth(string portName, byte addr, int timeout,
                string tag, bool bBroadcast, int index, int portWidth,
                BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH = 0;
            ushort addrL = 0;
            byte[] data;
            // The width is encoded before the address is chosen. The payload and the packet both
            // use PortWidthOccupancy as the length.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PortWidthOccupancy, portWidth);
            // The highest region start is tested first, matching ReadPortWidth, so a write and a
            // read for the same index target the same address.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortWidthNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortWidthNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                addrH = (ushort)((AddressMapping.PortWidthAddr + AddressMapping.PortOccupancy * index) >> 16);
                addrL = (ushort)((AddressMapping.PortWidthAddr + AddressMapping.PortOccupancy * index));
            }

            // Same packet shape as the other writes, with the width payload and the bBroadcast
            // flag passed through.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag, bBroadcast,
                    data, AddressMapping.PortWidthOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取新增端口宽度
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>0-39
        /// <param name="recvReplyEvent"></param>
        private static PackageRequestReadData ReadNewPortWidth(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH;
            ushort addrL;
            // Only the region at PortWidthNewAddr is addressed. The index is global, so
            // NewPortOccupancy is subtracted to get the position within that region.
            addrH = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
            addrL = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
       

            // ParseNewPortWidth checks the reply against the same length, PortWidthOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.PortWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析新增端口宽度
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="index">端口号 0-39</param>
        /// <param name="portWidth"></param>
        /// <returns></returns>
        private static bool ParseNewPortWidth(PackageRequestReadData pack, out int index, out int portWidth)
        {
            uint dwAddr = ((uint)(pack.HighAddr) << 16) + pack.LowAddr;

            // Measured only from PortWidthNewAddr. Replies from other regions are not remapped
            // here, as they are in ParsePortWidth.
            uint dwOfs = dwAddr - AddressMapping.PortWidthNewAddr;
            // For example, an offset of 2 strides gives index NewPortOccupancy + 2, which inverts
            // the address ReadNewPortWidth builds.
            index = (int)(dwOfs / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);

            // The index stays set whether or not the reply passes the length check.
            if (!IsPackageIntegrated(pack, AddressMapping.PortWidthOccupancy))
            {
                // 解析数据长度是否正确
                portWidth = 0;
                return false;
            }
            else
            {
                ParseData(pack, out portWidth);
                return true;
            }
        }
        /// <summary>
        /// 设置新增端口宽度
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>0-39
        /// <param name="recvReplyEvent"></param>
        private static PackageRequestWriteData SetNewPortWidth(string portName, byte addr, int timeout,
                 string tag, bool bBroadcast, int index, int portWidth,
                BeginPackageRequestEventHandler beginRequestEvent,
                CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Encodes the width into PortWidthOccupancy bytes, the length also named in the
            // packet.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PortWidthOccupancy, portWidth);

            ushort addrH;
            ushort addrL;
            // Same address as ReadNewPortWidth for a given index, so a write here can be read back
            // there.
            addrH = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
            addrL = (ushort)((AddressMapping.PortWidthNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            
           
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag, bBroadcast,
                    data, AddressMapping.PortWidthOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取所有端口宽度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadAllPortWidth(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH;
            ushort addrL;
            // Reads the whole block whatever the index. ParseAllPortWidth extracts the widths from
            // the reply.
            addrH = (ushort)(AddressMapping.Sender_AllDataAddr >> 16);
            addrL = (ushort)(AddressMapping.Sender_AllDataAddr);
           

            // The block length matches what ParseAllPortWidth checks before reading.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.Sender_AllDataSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析端口宽度数据全
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="portWidth"></param>
        /// <returns></returns>
        public static bool ParseAllPortWidth(PackageRequestReadData pack, out int[] portWidth)
        {
            // The whole-block length check comes before the fixed offsets, which reach up to byte
            // 369.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy))
            {
                // 解析数据长度是否正确
                portWidth = null;

                return false;
            }
            else
            {
                // Each width is two bytes, low byte first, sitting one and two bytes after the
                // port's enable byte in ParseAllPortEnable (80, then 81 and 82). For example,
                // Data[81]=0x80 and Data[82]=0x01 give (1 << 8) + 128 = 384.
                portWidth = new int[16];
                //old
                portWidth[0] = (pack.Data[82] << 8) + pack.Data[81];
                portWidth[1] = (pack.Data[91] << 8) + pack.Data[90];
                portWidth[2] = (pack.Data[100] << 8) + pack.Data[99];
                portWidth[3] = (pack.Data[109] << 8) + pack.Data[108];
                //old
                portWidth[4] = (pack.Data[178] << 8) + pack.Data[177];
                // Second group: port 4 reads 177–178, and ports 5–7 follow 9 bytes apart.
                portWidth[5] = (pack.Data[187] << 8) + pack.Data[186];
                portWidth[6] = (pack.Data[196] << 8) + pack.Data[195];
                portWidth[7] = (pack.Data[205] << 8) + pack.Data[204];
                //new
                portWidth[8] = (pack.Data[306] << 8) + pack.Data[305];
                // Third group: ports 8–15 run from 305–306 up to 368–369.
                portWidth[9] = (pack.Data[315] << 8) + pack.Data[314];
                portWidth[10] = (pack.Data[324] << 8) + pack.Data[323];
                portWidth[11] = (pack.Data[333] << 8) + pack.Data[332];
                portWidth[12] = (pack.Data[342] << 8) + pack.Data[341];
                portWidth[13] = (pack.Data[351] << 8) + pack.Data[350];
                portWidth[14] = (pack.Data[360] << 8) + pack.Data[359];
                portWidth[15] = (pack.Data[369] << 8) + pack.Data[368];
                return true;
            }

        }
        #endregion

        #region 端口高度
        /// <summary>
        /// 读取端口高度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadPortHeight(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH = 0;
            ushort addrL = 0;
            // Same four-region selection as ReadPortWidth, using the PortHeight bases.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortHeightNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortHeightNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                addrH = (ushort)((AddressMapping.PortHeightAddr + AddressMapping.PortOccupancy * index) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightAddr + AddressMapping.PortOccupancy * index));
            }
            // ParsePortHeight checks the reply against the same length, PortHeightOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.PortHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析端口高度（获）
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="index"></param>
        /// <param name="portHeight"></param>
        /// <returns></returns>
        public static bool ParsePortHeight(PackageRequestReadData pack, out int index, out int portHeight)
        {
            // Same staged index recovery as ParsePortWidth, using PortHeightAddr,
            // PortHeightNewAddr, PortHeightNew16Addr and PortHeightNew32Addr.
            uint dwAddr = ((uint)(pack.HighAddr) << 16) + pack.LowAddr;

            // For example, an address one stride past PortHeightAddr gives index 1, kept as-is
            // while it is below NewPortOccupancy.
            index = (int)((dwAddr - AddressMapping.PortHeightAddr) / AddressMapping.PortOccupancy);
            if (index >= AddressMapping.NewPortOccupancy)//后40位端口区域
            {
                index = (int)((dwAddr - AddressMapping.PortHeightNewAddr) / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);
                // A negative or too-large second-region result falls through to the 16-port base.
                // From there it goes to the 32-port base if it reaches New32PortOccupancy.
                if (index < 0 || index >= AddressMapping.New16PortOccupancy)
                {
                    index = (int)((dwAddr - AddressMapping.PortHeightNew16Addr) / AddressMapping.PortOccupancy + AddressMapping.New16PortOccupancy);
                    if (index >= AddressMapping.New32PortOccupancy)
                    {
                        index = (int)((dwAddr - AddressMapping.PortHeightNew32Addr) / AddressMapping.PortOccupancy + AddressMapping.New32PortOccupancy);
                    }
                }
            }
            // The index is reported even if the reply is rejected, and portHeight is then 0.
            if (!IsPackageIntegrated(pack, AddressMapping.PortHeightOccupancy))
            {
                // 解析数据长度是否正确
                portHeight = 0;
                return false;
            }
            else
            {
                ParseData(pack, out portHeight);
                return true;
            }
        }

        /// <summary>
        /// 设置端口高度
        /// </summary>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetPortHeight(string portName, byte addr, int timeout,
            string tag, bool bBroadcast, int index, int portHeight,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Encodes the height into PortHeightOccupancy bytes, the length the packet also names.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PortHeightOccupancy, portHeight);

            ushort addrH = 0;
            ushort addrL = 0;
            // Branch order matches ReadPortHeight and ParsePortHeight, so an index maps to the
            // same region in both directions.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortHeightNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightNew32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortHeightNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightNew16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                addrH = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            }
            else
            {
                addrH = (ushort)((AddressMapping.PortHeightAddr + AddressMapping.PortOccupancy * index) >> 16);
                addrL = (ushort)((AddressMapping.PortHeightAddr + AddressMapping.PortOccupancy * index));
            }

            // Write packet with the height payload and the bBroadcast flag passed through
            // unchanged.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag, bBroadcast,
                    data, AddressMapping.PortHeightOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }
        /// <summary>
        /// 读取新增端口高度
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>0-39
        /// <param name="recvReplyEvent"></param>
        private static PackageRequestReadData ReadNewPortHeight(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {

            ushort addrH;
            ushort addrL;
            // Single-region mapping at PortHeightNewAddr. The index is global, so NewPortOccupancy
            // is subtracted first.
            addrH = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
            addrL = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
      
            // ParseNewPortHeight checks the reply against the same length, PortHeightOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.PortHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }




        /// <summary>
        /// 解析新增端口高度
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="index">端口号 0-39</param>
        /// <param name="portHeight"></param>
        /// <returns></returns>
        private static bool ParseNewPortHeight(PackageRequestReadData pack, out int index, out int portHeight)
        {
            uint dwAddr = ((uint)(pack.HighAddr) << 16) + pack.LowAddr;

            // Only the PortHeightNewAddr region is considered, unlike the staged search in
            // ParsePortHeight.
            uint dwOfs = dwAddr - AddressMapping.PortHeightNewAddr;
            // offset / stride + NewPortOccupancy inverts the address ReadNewPortHeight builds.
            index = (int)(dwOfs / AddressMapping.PortOccupancy + AddressMapping.NewPortOccupancy);

            // The index is set before this check, so it survives a rejected reply.
            if (!IsPackageIntegrated(pack, AddressMapping.PortHeightOccupancy))
            {
                // 解析数据长度是否正确
                portHeight = 0;
                return false;
            }
            else
            {
                ParseData(pack, out portHeight);
                return true;
            }
        }
        /// <summary>
        /// 设置新增端口高度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="index"></param>
        /// <param name="portHeight"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        private static PackageRequestWriteData SetNewPortHeight(string portName, byte addr, int timeout,
            string tag, bool bBroadcast, int index, int portHeight,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Encodes the height into PortHeightOccupancy bytes for the payload.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.PortHeightOccupancy, portHeight);

            ushort addrH;
            ushort addrL;
            // Same address as ReadNewPortHeight for a given index.
            addrH = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
            addrL = (ushort)((AddressMapping.PortHeightNewAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)));
            
            // Same packet shape as the other writes in this file.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag, bBroadcast,
                    data, AddressMapping.PortHeightOccupancy, beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取所有端口高度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="index"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadAllPortHeight(string portName, byte addr, int timeout, string tag, int index,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH;
            ushort addrL;
            // Requests the same whole block as ReadAllPortEnable and ReadAllPortWidth. The index
            // does not affect the address.
            addrH = (ushort)(AddressMapping.Sender_AllDataAddr >> 16);
            addrL = (ushort)(AddressMapping.Sender_AllDataAddr);
            

            // The length is the full block size, Sender_AllDataSpaceOccupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr,
                    0x00, 0x00, 0x00, addrH, addrL, 0x00, timeout, tag,
                    AddressMapping.Sender_AllDataSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion
    }
}
