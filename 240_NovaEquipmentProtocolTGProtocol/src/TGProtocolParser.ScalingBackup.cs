/*
 * Builds request packages that read or write a receiving card's scaling registers, the DVI layout
 * registers for the 4K and 1600 modes, and the backup/restore flags and data, and decodes replies
 * to reads. Each builder splits a 32-bit register address into two 16-bit halves. It passes them,
 * with the port, ComputerAddr, card address, timeout, tag and callbacks, to a
 * PackageRequestReadData or PackageRequestWriteData, which the caller then sends. A finished read
 * goes to the matching Parse method. That method checks it with IsPackageIntegrated against the
 * register's size and returns false with zeroed outputs when the check fails.
 */
using System;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Nova数据包解析器.
    /// </summary>
    public partial class TGProtocolParser
    {
        /********************************************************/
        /*                      数据包打包转换                   */
        /********************************************************/
        #region 数据包打包转换

        /// <summary>
        /// 打包发送接收卡列宽信息指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="endColScalePos">列宽结束位置.</param>
        /// <returns>返回设置列宽结束位置的数据包.</returns>
        public static PackageRequestWriteData SetEndColScalePos(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, int endColScalePos,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes creates data and fills it with endColScalePos, encoded
            // into the number of bytes given by its size argument.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ColScaleParAOccupancy, endColScalePos);
            // The 32-bit register address is split in two: the shift keeps the upper 16 bits, and
            // the cast on the next line keeps only the lower 16. For example, 0x00123456 gives
            // adrH 0x0012 and adrL 0x3456. Every builder below uses this same split.
            ushort adrH = (ushort)(AddressMapping.EndColScalePosAddr >> 16);
            ushort adrL = (ushort)AddressMapping.EndColScalePosAddr;
            // ComputerAddr is the shared sender address passed by every builder in this group. The
            // last size argument is the register's occupancy, which fixes how many bytes the write
            // covers.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, data, AddressMapping.EndColScalePosOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 打包读取行宽参数指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">读取接收卡地地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <returns>返回读取行宽参数的数据包.</returns>
        public static PackageRequestReadData ReadRowScalePara(string portName, byte addr, int timeout, string tag, 
                                                              BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A read builder carries no payload, only the address halves and the number of bytes
            // to fetch, here the row-scale register's occupancy.
            ushort adrH = (ushort)(AddressMapping.RowScaleParaAddr >> 16);
            ushort adrL = (ushort)AddressMapping.RowScaleParaAddr;
            // The requested size is RowScaleParAOccupancy, the same size ParseRowScalePara later
            // checks the reply against, so the read and the parse must keep using the same
            // constant.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          AddressMapping.RowScaleParAOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析行宽参数指令.
        /// </summary>
        public static bool ParseRowScalePara(PackageRequestReadData pack, out int rowScalePar)
        {
            // A reply that fails the integrity check for the row-scale register size is rejected.
            // The out value is still set to 0, because C# requires every out parameter to be
            // assigned before the method returns.
            if (!IsPackageIntegrated(pack, AddressMapping.RowScaleParAOccupancy))
            {
                rowScalePar = 0;
                return false;
            }
            // ParseData decodes the reply payload into an int. The caller should use rowScalePar
            // only when this method returns true, because 0 is also what a failed parse produces.
            ParseData(pack, out rowScalePar);
            return true;
        }
        /// <summary>
        /// 打包发送接收卡行宽信息指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="rowScalePar">行宽参数.</param>
        /// <returns>返回设置行宽参数的数据包.</returns>
        public static PackageRequestWriteData SetRowScalePara(string portName, byte addr, int timeout, string tag,
                                                              bool bBroadcast, int rowScalePar,
                                                              BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // This follows the same encode, split and build sequence as SetEndColScalePos, but
            // targets the row-scale register address.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ColScaleParAOccupancy, rowScalePar);
            ushort adrH = (ushort)(AddressMapping.RowScaleParaAddr >> 16);
            ushort adrL = (ushort)AddressMapping.RowScaleParaAddr;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, data, AddressMapping.RowScaleParAOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 打包读取深度位置指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">读取接收卡地地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <returns>返回读取深度位置的数据包.</returns>
        public static PackageRequestReadData ReadEndRowScalePos(string portName, byte addr, int timeout, string tag, 
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is split as in the other builders. The read asks for
            // EndRowScalePosOccupancy bytes, the size ParseEndRowScalePos checks for.
            ushort adrH = (ushort)(AddressMapping.EndRowScalePosAddr >> 16);
            ushort adrL = (ushort)AddressMapping.EndRowScalePosAddr;
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          AddressMapping.EndRowScalePosOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析读取深度位置指令.
        /// </summary>
        public static bool ParseEndRowScalePos(PackageRequestReadData pack, out int endRowScalePos)
        {
            // A reply that fails the integrity check yields false and endRowScalePos 0, so a value
            // of 0 on its own does not show that the card reported zero.
            if (!IsPackageIntegrated(pack, AddressMapping.EndRowScalePosOccupancy))
            {
                endRowScalePos = 0;
                return false;
            }
            // The value is decoded only after the size check has passed.
            ParseData(pack, out endRowScalePos);
            return true;
        }
        /// <summary>
        /// 打包发送接收卡深度信息指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="endRowScalePos">深度位置.</param>
        /// <returns>返回设置深度位置的数据包.</returns>
        public static PackageRequestWriteData SetEndRowScalePos(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, int endRowScalePos,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Here the encoding size and the package's write size are both
            // EndRowScalePosOccupancy.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.EndRowScalePosOccupancy, endRowScalePos);
            ushort adrH = (ushort)(AddressMapping.EndRowScalePosAddr >> 16);
            ushort adrL = (ushort)AddressMapping.EndRowScalePosAddr;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, data, AddressMapping.EndRowScalePosOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 打包读取多个Scale信息指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">读取接收卡地地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <returns>返回读取多个Scale信息的数据包.</returns>
        public static PackageRequestReadData ReadAllScaleInfo(string portName, byte addr, int timeout, string tag,
                                                              BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // One read covers the whole scaling block starting at AllScaleInfoAddr, so the enable
            // flag and all four parameters come back in a single reply instead of five separate
            // reads.
            ushort adrH = (ushort)(AddressMapping.AllScaleInfoAddr >> 16);
            ushort adrL = (ushort)AddressMapping.AllScaleInfoAddr;
            // The reply size is the whole block's occupancy. ParseAllScaleInfo indexes into it by
            // relative offsets, so each field must lie inside this range.
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          AddressMapping.AllScaleInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析读取多个Scale信息指令.
        /// </summary>
        public static bool ParseAllScaleInfo(PackageRequestReadData pack, out bool isEnableScale,
            out int colScalePar, out int endColScalePos, out int rowScalePar, out int endRowScalePos)
        {
            // All outputs are cleared before the integrity check, so a failed parse returns false
            // with every value at its default.
            isEnableScale = false;
            colScalePar = 0;
            endColScalePos = 0;
            rowScalePar = 0;
            endRowScalePos = 0;

            // The block is checked as a whole; if the check fails, none of the fields are decoded.
            if (!IsPackageIntegrated(pack, AddressMapping.AllScaleInfoOccupancy))
            {
                return false;
            }

            int offsetIndex = 0;
            int enableValue = 0;
            // A field's position inside the block is its own register address minus the block's
            // start address. For example, a field whose address is the block start plus 3 is read
            // from pack.Data starting at index 3.
            offsetIndex = AddressMapping.DVIScaleEnAddr - AddressMapping.AllScaleInfoAddr;
            // ParseDataByLength reads DVIScaleEnOccupancy bytes at that offset and stores the
            // result in enableValue.
            ParseDataByLength(pack.Data, offsetIndex, AddressMapping.DVIScaleEnOccupancy, out enableValue);

            // Only the exact marker 0x58 counts as enabled. Any other value, including the 0xFF
            // that SetAllScaleInfo writes for off, leaves isEnableScale false.
            if (enableValue == 0x58)
            {
                isEnableScale = true;
            }

            // Each of the four parameters is decoded the same way, at its own relative offset and
            // with its own occupancy as the byte count.
            offsetIndex = AddressMapping.ColScaleParaAddr - AddressMapping.AllScaleInfoAddr;
            ParseDataByLength(pack.Data, offsetIndex, AddressMapping.ColScaleParAOccupancy, out colScalePar);

            offsetIndex = AddressMapping.EndColScalePosAddr - AddressMapping.AllScaleInfoAddr;
            ParseDataByLength(pack.Data, offsetIndex, AddressMapping.EndColScalePosOccupancy, out endColScalePos);

            offsetIndex = AddressMapping.RowScaleParaAddr - AddressMapping.AllScaleInfoAddr;
            ParseDataByLength(pack.Data, offsetIndex, AddressMapping.RowScaleParAOccupancy, out rowScalePar);

            offsetIndex = AddressMapping.EndRowScalePosAddr - AddressMapping.AllScaleInfoAddr;
            ParseDataByLength(pack.Data, offsetIndex, AddressMapping.EndRowScalePosOccupancy, out endRowScalePos);

            // A true result only means the block passed the integrity check; the values are
            // whatever the card returned.
            return true;
        }
        /// <summary>
        /// Writes the whole scaling block in one package, as the counterpart of ReadAllScaleInfo
        /// and ParseAllScaleInfo. The enable marker and the four parameters are laid into one
        /// buffer at the same relative offsets the parser reads from, so a block written here can
        /// be read back field by field.
        /// </summary>
        public static PackageRequestWriteData SetAllScaleInfo(string portName, byte addr, int timeout, string tag,
                                                                bool bBroadcast, bool isEnableScale, int colScalePar, int endColScalePos,
                                                                int rowScalePar, int endRowScalePos,
                                                                BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer has the full block size and starts out zeroed, so any bytes not covered
            // by a field below are sent as 0.
            byte[] data = new byte[AddressMapping.AllScaleInfoOccupancy];

            // The enable flag goes to index 0 of the block: 0x58 for on and 0xFF for off. 0x58 is
            // the marker ParseAllScaleInfo tests for.
            if (isEnableScale)
            {
                data[0] = 0x58;
            }
            else
            {
                data[0] = 0xFF;
            }
            // parameter is replaced by each PatchDataWithoutUnLockCodes call below, so each value
            // gets its own freshly encoded array before it is copied in.
            byte[] parameter = null;
            PatchDataWithoutUnLockCodes(out parameter, AddressMapping.ColScaleParAOccupancy, colScalePar);
            // The offset is the field address minus the block start, the same sum
            // ParseAllScaleInfo uses, so a value written here lands on the bytes the parser reads
            // it from.
            int offsetIndex = AddressMapping.ColScaleParaAddr - AddressMapping.AllScaleInfoAddr;
            // Exactly the field's occupancy is copied. Array.Copy throws if the offset plus that
            // length runs past the end of data or of parameter.
            Array.Copy(parameter, 0, data, offsetIndex, AddressMapping.ColScaleParAOccupancy);

            // The end column position is encoded and placed the same way, using its own occupancy
            // and offset.
            PatchDataWithoutUnLockCodes(out parameter, AddressMapping.EndColScalePosOccupancy, endColScalePos);
            offsetIndex = AddressMapping.EndColScalePosAddr - AddressMapping.AllScaleInfoAddr;
            Array.Copy(parameter, 0, data, offsetIndex, AddressMapping.EndColScalePosOccupancy);

            PatchDataWithoutUnLockCodes(out parameter, AddressMapping.RowScaleParAOccupancy, rowScalePar);
            offsetIndex = AddressMapping.RowScaleParaAddr - AddressMapping.AllScaleInfoAddr;
            Array.Copy(parameter, 0, data, offsetIndex, AddressMapping.RowScaleParAOccupancy);

            PatchDataWithoutUnLockCodes(out parameter, AddressMapping.EndRowScalePosOccupancy, endRowScalePos);
            offsetIndex = AddressMapping.EndRowScalePosAddr - AddressMapping.AllScaleInfoAddr;
            Array.Copy(parameter, 0, data, offsetIndex, AddressMapping.EndRowScalePosOccupancy);

            // The package address is the block start, not any single field's address, and the
            // write length is the whole block.
            ushort adrH = (ushort)(AddressMapping.AllScaleInfoAddr >> 16);
            ushort adrL = (ushort)AddressMapping.AllScaleInfoAddr;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, data, AddressMapping.AllScaleInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 写入DVI信息
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="dviInfoBytes">写入任意模式dvi信息.</param>
        /// <returns>返回写入DVI信息的数据包.</returns>
        public static PackageRequestWriteData WriteDviOf4KInfo(string portName, byte addr, int timeout, string tag,
                                                   bool bBroadcast, byte[] dviInfoBytes,
                                                   BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is passed through unchanged, and its own length is used as the write
            // size, so the caller decides how many bytes go to DVIOf4KInfoAddr. A null array
            // throws NullReferenceException when dviInfoBytes.Length is evaluated.
            ushort adrH = (ushort)(AddressMapping.DVIOf4KInfoAddr >> 16);
            ushort adrL = (ushort)AddressMapping.DVIOf4KInfoAddr;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, dviInfoBytes, dviInfoBytes.Length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 读取DVI信息
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <returns>返回读取DVI信息的数据包.</returns>
        public static PackageRequestReadData ReadDviOf4KInfo(string portName, byte addr, int timeout, string tag,
                                                   BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read uses the same DVIOf4KInfoAddr as the write above, but with a fixed size.
            ushort adrH = (ushort)(AddressMapping.DVIOf4KInfoAddr >> 16);
            ushort adrL = (ushort)AddressMapping.DVIOf4KInfoAddr;
            // The request asks for DVIOf4KInfoOccupancy bytes, the size ParseDviOf4KInfo checks
            // before it indexes up to pack.Data[44].
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          AddressMapping.DVIOf4KInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }


        /// <summary>
        /// Decodes the 4K DVI block. It holds two ushorts for the total width and height, then four
        /// groups of five ushorts (x, y, width, height, freq), one group per DVI, then one byte for
        /// the source arrangement: 45 bytes in all.
        /// </summary>
        public static bool ParseDviOf4KInfo(PackageRequestReadData pack, out ushort totalWidth, out ushort totalHeight,
            out ushort dvi1_x, out ushort dvi1_y, out ushort dvi1_width, out ushort dvi1_height, out ushort dvi1_freq,
            out ushort dvi2_x, out ushort dvi2_y, out ushort dvi2_width, out ushort dvi2_height, out ushort dvi2_freq,
            out ushort dvi3_x, out ushort dvi3_y, out ushort dvi3_width, out ushort dvi3_height, out ushort dvi3_freq,
            out ushort dvi4_x, out ushort dvi4_y, out ushort dvi4_width, out ushort dvi4_height, out ushort dvi4_freq,out byte sourceArrangement)
        {
                // Every out parameter is assigned first, because the early return on a failed
                // integrity check must still assign all twenty-three of them.
                totalWidth = 0;
                totalHeight = 0;
                dvi1_x = 0;
                dvi2_x = 0;
                dvi3_x = 0;
                dvi4_x = 0;
                dvi1_y = 0;
                dvi2_y = 0;
                dvi3_y = 0;
                dvi4_y = 0;
                dvi1_width = 0;
                dvi2_width = 0;
                dvi3_width = 0;
                dvi4_width = 0;
                dvi1_height = 0;
                dvi2_height = 0;
                dvi3_height = 0;
                dvi4_height = 0;
                dvi1_freq = 0;
                dvi2_freq = 0;
                dvi3_freq = 0;
                dvi4_freq = 0;
                sourceArrangement = 0;
            // The fixed indexes below need the reply to hold at least 45 bytes. This check against
            // DVIOf4KInfoOccupancy is the only guard before them.
            if (!IsPackageIntegrated(pack, AddressMapping.DVIOf4KInfoOccupancy))
            {
                return false;
            }

            // Each ushort is little-endian: the low byte comes first, and the next byte is shifted
            // left 8 and added. For example, Data[0]=0x80 and Data[1]=0x07 give 0x0780, which is
            // 1920.
            totalWidth = pack.Data[0];
            totalWidth = (ushort)(totalWidth + (ushort)(pack.Data[1] << 8));

            // The total height follows in bytes 2 and 3, decoded the same way.
            totalHeight = pack.Data[2];
            totalHeight = (ushort)(totalHeight+ (ushort)(pack.Data[3] << 8));

            // DVI1 takes bytes 4 to 13 as x, y, width, height and freq. Each later DVI group
            // starts 10 bytes further on, so DVI n begins at 4 + 10 × (n − 1).
            dvi1_x = pack.Data[4];
            dvi1_x = (ushort)(dvi1_x + (ushort)(pack.Data[5] << 8));

            dvi1_y = pack.Data[6];
            dvi1_y = (ushort)(dvi1_y + (ushort)(pack.Data[7] << 8));

            dvi1_width = pack.Data[8];
            dvi1_width = (ushort)(dvi1_width + (ushort)(pack.Data[9] << 8));

            dvi1_height = pack.Data[10];
            dvi1_height = (ushort)(dvi1_height + (ushort)(pack.Data[11] << 8));

            dvi1_freq = pack.Data[12];
            dvi1_freq = (ushort)(dvi1_freq + (ushort)(pack.Data[13] << 8));
            
            // The DVI2 group takes bytes 14 to 23, in the same field order.
            dvi2_x = pack.Data[14];
            dvi2_x = (ushort)(dvi2_x + (ushort)(pack.Data[15] << 8));

            dvi2_y = pack.Data[16];
            dvi2_y = (ushort)(dvi2_y + (ushort)(pack.Data[17] << 8));

            dvi2_width = pack.Data[18];
            dvi2_width = (ushort)(dvi2_width + (ushort)(pack.Data[19] << 8));

            dvi2_height = pack.Data[20];
            dvi2_height = (ushort)(dvi2_height + (ushort)(pack.Data[21] << 8));

            dvi2_freq = pack.Data[22];
            dvi2_freq = (ushort)(dvi2_freq + (ushort)(pack.Data[23] << 8));

            // The DVI3 group takes bytes 24 to 33.
            dvi3_x = pack.Data[24];
            dvi3_x = (ushort)(dvi3_x + (ushort)(pack.Data[25] << 8));

            dvi3_y = pack.Data[26];
            dvi3_y = (ushort)(dvi3_y + (ushort)(pack.Data[27] << 8));

            dvi3_width = pack.Data[28];
            dvi3_width = (ushort)(dvi3_width + (ushort)(pack.Data[29] << 8));

            dvi3_height = pack.Data[30];
            dvi3_height = (ushort)(dvi3_height + (ushort)(pack.Data[31] << 8));

            dvi3_freq = pack.Data[32];
            dvi3_freq = (ushort)(dvi3_freq + (ushort)(pack.Data[33] << 8));

            // The DVI4 group takes bytes 34 to 43.
            dvi4_x = pack.Data[34];
            dvi4_x = (ushort)(dvi4_x + (ushort)(pack.Data[35] << 8));

            dvi4_y = pack.Data[36];
            dvi4_y = (ushort)(dvi4_y + (ushort)(pack.Data[37] << 8));

            dvi4_width = pack.Data[38];
            dvi4_width = (ushort)(dvi4_width + (ushort)(pack.Data[39] << 8));

            dvi4_height = pack.Data[40];
            dvi4_height = (ushort)(dvi4_height + (ushort)(pack.Data[41] << 8));

            dvi4_freq = pack.Data[42];
            dvi4_freq = (ushort)(dvi4_freq + (ushort)(pack.Data[43] << 8));

            // The last field is a single raw byte at index 44, not a ushort.
            sourceArrangement = pack.Data[44];
            return true;
        }

        /// <summary>
        /// 写入1600DVI信息
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="dviInfo">写入1600模式对应dvi信息索引.</param>
        /// <returns>返回写入1600DVI信息的数据包.</returns>
        public static PackageRequestWriteData WriteDviOf1600Info(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                 byte[] dviInfoBytes, MCTRL1600DVIEnum dviInfo,
                                                                 BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Each DVI has its own 10-byte slot after DVIOf1600InfoAddr: DVI1 at +0, DVI2 at +10,
            // DVI3 at +20 and DVI4 at +30. Ten bytes is also the size of one DVI group in the 4K
            // block.
            UInt32 address = AddressMapping.DVIOf1600InfoAddr;
            switch (dviInfo)
            {
                case MCTRL1600DVIEnum.DVI1:
                    address = AddressMapping.DVIOf1600InfoAddr;
                    break;
                case MCTRL1600DVIEnum.DVI2:
                    address = AddressMapping.DVIOf1600InfoAddr + 10;
                    break;
                case MCTRL1600DVIEnum.DVI3:
                    address = AddressMapping.DVIOf1600InfoAddr + 20;
                    break;
                case MCTRL1600DVIEnum.DVI4:
                    address = AddressMapping.DVIOf1600InfoAddr + 30;
                    break;
                // An enum value that matches no case falls back to the DVI1 slot instead of
                // failing.
                default:
                    address = AddressMapping.DVIOf1600InfoAddr;
                    break;
            }

            // The address is split only after the slot offset is added, so the offset is carried
            // into adrL.
            ushort adrH = (ushort)(address >> 16);
            ushort adrL = (ushort)address;
            // The write length is DVIOf1600InfoOccupancy no matter what dviInfoBytes.Length is.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, dviInfoBytes, AddressMapping.DVIOf1600InfoOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 写入端口对应的DVI信息
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="dviIndex">端口对应dvi索引.</param>
        /// <returns>返回写入端口对应DVI信息的数据包.</returns>
        public static PackageRequestWriteData SetPortOfDVI(string portName, byte addr, byte portIndex, int timeout, string tag, 
            bool bBroadcast,byte dviIndex, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // Each output port has one byte. portIndex is added straight to the base, so port 2
            // writes to DVIOfPortInfoAddr + 2.
            UInt32 address = AddressMapping.DVIOfPortInfoAddr + portIndex;

            ushort adrH = (ushort)(address >> 16);
            ushort adrL = (ushort)address;

            // The payload is the single DVI index byte assigned to that port.
            byte[] datas = new byte[1];
            datas[0] = dviIndex;

            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, datas, AddressMapping.DVIOfPortInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 写入1600DVI偏移值
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="dviInfo">写入1600模式对应dvi信息索引.</param>
        /// <returns>返回写入1600DVI偏移值的数据包.</returns>
        public static PackageRequestWriteData WriteDviOf1600OffestInfo(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                 int dviX,int dviY, byte dviInfo,
                                                                 BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            UInt32 address = AddressMapping.DVIOfOffsetInfoAddr;
            // The byte is decremented before the cast, so the caller's number is one more than the
            // underlying value of the enum member it selects. A number that matches no member
            // falls to the default, the DVI1 slot.
            switch ((MCTRL1600DVIEnum)(dviInfo-1))
            {
                // Slots are 4 bytes apart, X then Y: DVI1 at +0, DVI2 at +4, DVI3 at +8 and DVI4
                // at +12, 16 bytes for all four.
                case MCTRL1600DVIEnum.DVI1:
                    address = AddressMapping.DVIOfOffsetInfoAddr;
                    break;
                case MCTRL1600DVIEnum.DVI2:
                    address = AddressMapping.DVIOfOffsetInfoAddr + 4;
                    break;
                case MCTRL1600DVIEnum.DVI3:
                    address = AddressMapping.DVIOfOffsetInfoAddr + 8;
                    break;
                case MCTRL1600DVIEnum.DVI4:
                    address = AddressMapping.DVIOfOffsetInfoAddr + 12;
                    break;
                default:
                    address = AddressMapping.DVIOfOffsetInfoAddr;
                    break;
            }


            ushort adrH = (ushort)(address >> 16);
            ushort adrL = (ushort)address;
            
             // X and Y are stored as little-endian 16-bit values, and any bits above 16 are
             // dropped. For example, dviX 300 (0x012C) is sent as 0x2C and then 0x01.
             byte[] dviInfoBytes=new byte[4];
             dviInfoBytes[0] = (byte)dviX;
             dviInfoBytes[1] = (byte)(dviX >> 8);
             dviInfoBytes[2] = (byte)dviY;
             dviInfoBytes[3] = (byte)(dviY >> 8);

            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, dviInfoBytes, AddressMapping.DVIOfOffsetInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 读取1600DVI偏移值
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">读取地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <returns>返回读取1600DVI偏移值的数据包.</returns>
        public static PackageRequestReadData ReadDviOf1600OffestInfo(string portName, byte addr, int timeout, string tag,
                                                   BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read always starts at the DVI1 slot, whatever DVI the caller has in mind.
            ushort adrH = (ushort)(AddressMapping.DVIOfOffsetInfoAddr >> 16);
            ushort adrL = (ushort)AddressMapping.DVIOfOffsetInfoAddr;

            // Sixteen bytes cover all four 4-byte X/Y slots written by WriteDviOf1600OffestInfo,
            // so one read returns the offsets of every DVI.
            int len = 16;

            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          len, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 写入右眼起始WH信息
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">发送地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">标识码.</param>
        /// <param name="bBroadcast">是否广播.</param>
        /// <param name="dviInfo">写入1600模式对应dvi信息索引.</param>
        /// <returns>返回写入右眼起始信息的数据包.</returns>
        public static PackageRequestWriteData WriteDVIWHOf1600Info(string portName, byte addr, int timeout, string tag, 
                                                            bool bBroadcast, int offSetof3DMode1,int offSetof3DMode2, byte dviInfo,
                                                             BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            UInt32 address = AddressMapping.DVIRightStartInfoAddr;
            // This uses the same one-based decrement as WriteDviOf1600OffestInfo. Here the slots
            // are 2 bytes apart, one per DVI at +0, +2, +4 and +6.
            switch ((MCTRL1600DVIEnum)(dviInfo-1))
            {
                case MCTRL1600DVIEnum.DVI1:
                    address = AddressMapping.DVIRightStartInfoAddr;
                    break;
                case MCTRL1600DVIEnum.DVI2:
                    address = AddressMapping.DVIRightStartInfoAddr + 2;
                    break;
                case MCTRL1600DVIEnum.DVI3:
                    address = AddressMapping.DVIRightStartInfoAddr + 4;
                    break;
                case MCTRL1600DVIEnum.DVI4:
                    address = AddressMapping.DVIRightStartInfoAddr + 6;
                    break;
                default:
                    address = AddressMapping.DVIRightStartInfoAddr;
                    break;
            }

            ushort adrH = (ushort)(address >> 16);
            ushort adrL = (ushort)address;
            // The cast keeps only the low 8 bits of each offset; for example, 300 is sent as 44
            // (0x2C). The two bytes go in order: mode 1 first, then mode 2.
            byte[] dviInfoBytes = new byte[2];
            dviInfoBytes[0] = (byte)offSetof3DMode1;
            dviInfoBytes[1] = (byte)offSetof3DMode2;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, dviInfoBytes, AddressMapping.DVIRightStartOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }





        /// <summary>
        /// 打包设置备份/恢复指令.
        /// </summary>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识值</param>
        /// <param name="writeData">将要写入的数据</param>
        public static PackageRequestWriteData SetBackUpOrRestoreCmd(string portName, byte addr, int timeout, string tag,
                                        bool bBroadcast, byte writeData, 
                                        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The single command byte is wrapped in a one-element array because the package
            // constructor takes a byte array.
            byte[] byteContent = { writeData };

            // The command byte is written to the SetBackUpOrRestoreAddr register as given; this
            // builder does not check its value.
            ushort adrH = (ushort)(AddressMapping.SetBackUpOrRestoreAddr >> 16);
            ushort adrL = (ushort)AddressMapping.SetBackUpOrRestoreAddr;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, byteContent, AddressMapping.SetBackUpOrRestoreOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        
        /// <summary>
        /// 打包读取备份完成Flag
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识值</param>
        public static PackageRequestReadData ReadBackUpFinishFlag(string portName, byte addr, int timeout, string tag, 
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The flag register is read here; the finished reply goes to ParseBackUpFinishFlag.
            ushort adrH = (ushort)(AddressMapping.BackUpFinishFlagAddr >> 16);
            ushort adrL = (ushort)AddressMapping.BackUpFinishFlagAddr;
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          AddressMapping.BackUpFinishFlagAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 解析备份完成Flag
        /// </summary>
        /// <param name="pack">返回数据</param>
        /// <param name="backUpfinishFlag">返回备份的Flag值，0xAA:完成, 0XFF:未完成</param>
        public static bool ParseBackUpFinishFlag(PackageRequestReadData pack, out int backUpfinishFlag)
        {
            // When the integrity check fails, the flag is set to 0, which is neither of the
            // documented flag values, so it cannot be mistaken for either state.
            if (!IsPackageIntegrated(pack, AddressMapping.BackUpFinishFlagAddrOccupancy))
            {
                backUpfinishFlag = 0;
                return false;
            }
            // ParseData turns the reply payload into the int that callers compare against the flag
            // values.
            ParseData(pack, out backUpfinishFlag);
            return true;
        }

        /// <summary>
        /// 读取备份头指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">接收卡地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">返回标识值.</param>
        public static PackageRequestReadData ReadBackUpFileHeader(string portName, byte addr, int timeout, string tag,
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The read and the write of the backup header share BackUpFileHeaderAddr and
            // BackUpFileHeaderAddrOccupancy, so both cover the same bytes.
            ushort adrH = (ushort)(AddressMapping.BackUpFileHeaderAddr >> 16);
            ushort adrL = (ushort)AddressMapping.BackUpFileHeaderAddr;
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          AddressMapping.BackUpFileHeaderAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        ///  写包备份头指令.
        /// </summary>
        /// <param name="portName">端口名.</param>
        /// <param name="addr">接收卡地址.</param>
        /// <param name="timeout">超时时间.</param>
        /// <param name="tag">返回标识值.</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="writeData">将要写入的数据</param>
        public static PackageRequestWriteData WriteBackUpFileHeader(string portName, byte addr, int timeout, string tag, bool bBroadcast,
                                                                   byte[] writeData,
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort adrH = (ushort)(AddressMapping.BackUpFileHeaderAddr >> 16);
            ushort adrL = (ushort)AddressMapping.BackUpFileHeaderAddr;
            // The write length is the header occupancy, not writeData.Length.
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, writeData, AddressMapping.BackUpFileHeaderAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 打包设置恢复数据完成Flag指令.
        /// </summary>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识值</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="writeData">将要写入的数据</param>
        public static PackageRequestWriteData SetRestoreFinishFlag(string portName, byte addr, int timeout, string tag,
                                        bool bBroadcast, byte writeData, 
                                        BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This wraps one byte the same way as SetBackUpOrRestoreCmd, but writes it to
            // RestoreFinishFlagAddr.
            byte[] byteContent = { writeData };

            ushort adrH = (ushort)(AddressMapping.RestoreFinishFlagAddr >> 16);
            ushort adrL = (ushort)AddressMapping.RestoreFinishFlagAddr;
            PackageRequestWriteData package = new PackageRequestWriteData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          bBroadcast, byteContent, AddressMapping.RestoreFinishFlagAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return package;
        }

        /// <summary>
        /// 打包读取恢复完成Flag
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识值</param>
        /// <param name="length">返回长度</param>
        public static PackageRequestReadData ReadRestoreFinishFlag(string portName, byte addr, int timeout, string tag, int length, 
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Unlike ReadBackUpFinishFlag, this read takes its size from the caller.
            // ParseRestoreFinishFlag passes RestoreFinishFlagAddrOccupancy to IsPackageIntegrated,
            // so a read meant for that parser should request that size.
            ushort adrH = (ushort)(AddressMapping.RestoreFinishFlagAddr >> 16);
            ushort adrL = (ushort)AddressMapping.RestoreFinishFlagAddr;
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 参解析恢复完成Flag
        /// </summary>
        /// <param name="pack">返回数据</param>
        /// <param name="backUpfinishFlag">返回恢复的Flag值</param>
        public static bool ParseRestoreFinishFlag(PackageRequestReadData pack, out int backUpfinishFlag)
        {
            // If the integrity check fails, the method returns false with the flag set to 0.
            if (!IsPackageIntegrated(pack, AddressMapping.RestoreFinishFlagAddrOccupancy))
            {
                backUpfinishFlag = 0;
                return false;
            }
            // The flag is decoded only after the size check has passed.
            ParseData(pack, out backUpfinishFlag);
            return true;
        }
        /// <summary>
        /// 打包读取HWConfig恢复完成Flag
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="addr">接收卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识值</param>
        /// <param name="length">返回长度</param>
        public static PackageRequestReadData ReadHWRestoreFinishFlag(string portName, byte addr, int timeout, string tag, int length,
                                                                    BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This follows the same pattern as ReadRestoreFinishFlag for the HWConfig flag
            // register. ParseHWRestoreFinishFlag checks against HWRestoreFinishFlagAddrOccupancy,
            // not against this length.
            ushort adrH = (ushort)(AddressMapping.HWRestoreFinishFlagAddr >> 16);
            ushort adrL = (ushort)AddressMapping.HWRestoreFinishFlagAddr;
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        /// <summary>
        /// 参解析HWConfig恢复完成Flag
        /// </summary>
        /// <param name="pack">返回数据</param>
        /// <param name="backUpfinishFlag">返回恢复的HWConfig Flag值</param>
        public static bool ParseHWRestoreFinishFlag(PackageRequestReadData pack, out int backUpfinishFlag)
        {
            // This runs the same check-then-ParseData sequence as ParseRestoreFinishFlag, using
            // the HWConfig register size.
            if (!IsPackageIntegrated(pack, AddressMapping.HWRestoreFinishFlagAddrOccupancy))
            {
                backUpfinishFlag = 0;
                return false;
            }
            ParseData(pack, out backUpfinishFlag);
            return true;
        }
       /// <summary>
        ///  读取备份文件包指令.
       /// </summary>
       /// <param name="portName">端口名.</param>
       /// <param name="addr">接收卡地址.</param>
       /// <param name="timeout">超时时间.</param>
       /// <param name="tag">返回标识值.</param>
       /// <param name="length">返回数据的长度.</param>
        public static PackageRequestReadData ReadBackUpParamFromSender(string portName, byte addr, int timeout, string tag,
                                                                    int length, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads a caller-chosen number of bytes of backup file data from BackUpFileAddr. The
            // length is passed on as given, without being checked against any occupancy.
            ushort adrH = (ushort)(AddressMapping.BackUpFileAddr >> 16);
            ushort adrL = (ushort)AddressMapping.BackUpFileAddr;
            PackageRequestReadData package = new PackageRequestReadData(portName, ComputerAddr, addr,
                                                                          0, 0, 0, adrH, adrL, 0, timeout, tag,
                                                                          length, beginRequestEvent, recvReplyEvent);
            return package;
        }
        #endregion

    }
}
