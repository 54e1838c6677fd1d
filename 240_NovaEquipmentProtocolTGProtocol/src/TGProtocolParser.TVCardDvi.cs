/*
 * Builds read and write request packages for a series of device parameters and decodes the
 * replies, with one region per parameter. Each parameter is located by a 32-bit address and a byte
 * count (Occupancy) from AddressMapping. Every Read and Set method splits that address into two
 * 16-bit halves and wraps it in a PackageRequestReadData or PackageRequestWriteData, along with
 * the caller's port and board addresses, timeout, tag and two callbacks, and marks it
 * TransportModel.SerialRep. The Parse methods take a read package, confirm with
 * IsPackageIntegrated that it holds the expected byte count, then decode it as an integer via
 * ParseData, as a 0x05 enable flag, as packed two-bit colour codes, or as raw bytes. No method
 * here sends anything or keeps state; each one only constructs or interprets a package.
 */
using System;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 灰度低灰补偿值参数LowGrayCompensation

        /// <summary>
        /// Only constructs the read request; nothing is transmitted here. The two event handlers
        /// are handed to the package unchanged, and a package of this type is what
        /// ParseLowGrayCompensation takes as input.
        /// </summary>
        public static PackageRequestReadData ReadLowGrayCompensation(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The high 16 bits of the 32-bit address go in addrTemp and the low 16 bits in offset;
            // for an address of 0x00120034 that gives 0x0012 and 0x0034.
            ushort addrTemp = (ushort)(AddressMapping.LowGrayCompensationAddr >> 16);
            // Casting to ushort keeps only the low 16 bits, so no mask is needed.
            ushort offset = (ushort)AddressMapping.LowGrayCompensationAddr;
            // ComputerAddr, SerialRep and the literal 0 are the same in every request in this
            // class part; the Occupancy argument sets how many bytes the package covers, and the
            // same count is checked again when parsing.
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.LowGrayCompensationOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Returns false with lowGrayCpt = 0 on a bad package, so a caller must test the return
        /// value rather than the out value to tell a failed read from a stored zero.
        /// </summary>
        public static bool ParseLowGrayCompensation(PackageRequestReadData pack, out int lowGrayCpt)
        {
            // IsPackageIntegrated is given the field's Occupancy, so a reply of the wrong size is
            // rejected before ParseData touches the bytes.
            if (!IsPackageIntegrated(pack, AddressMapping.LowGrayCompensationOccupancy))
            {
                lowGrayCpt = 0;
                return false;
            }
            // ParseData decides how the data bytes combine into the int, including byte order;
            // this method adds no range check.
            ParseData(pack, out lowGrayCpt);
            return true;
        }

        /// <summary>
        /// Mirror of the read request: same address halves and Occupancy, plus the broadcast flag
        /// and the encoded payload.
        /// </summary>
        public static PackageRequestWriteData SetLowGrayCompensation(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int lowGrayCpt,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes builds a fresh payload from the int and the field's
            // Occupancy; lowGrayCpt is not range-checked before it.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.LowGrayCompensationOccupancy, lowGrayCpt);
            // Reads and writes of one field must use the same AddressMapping entry, or a value
            // written to one address would be read back from another.
            ushort addrTemp = (ushort)(AddressMapping.LowGrayCompensationAddr >> 16);
            ushort offset = (ushort)AddressMapping.LowGrayCompensationAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.LowGrayCompensationOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 偏移地址模式AddrExtend

        /// <summary>
        /// AddrExtend follows the same read, parse and set pattern as LowGrayCompensation, with its
        /// own address and Occupancy.
        /// </summary>
        public static PackageRequestReadData ReadAddrExtend(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.AddrExtendAddr >> 16);
            ushort offset = (ushort)AddressMapping.AddrExtendAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.AddrExtendOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// On a short or malformed package addrExtend is 0 and the result false.
        /// </summary>
        public static bool ParseAddrExtend(PackageRequestReadData pack, out int addrExtend)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.AddrExtendOccupancy))
            {
                addrExtend = 0;
                return false;
            }
            ParseData(pack, out addrExtend);
            return true;
        }

        public static PackageRequestWriteData SetAddrExtend(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int addrExtend,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // addrExtend goes to the encoder as is; this method does no range check, so whatever
            // that encoder does with an out-of-range value applies.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.AddrExtendOccupancy, addrExtend);
            ushort addrTemp = (ushort)(AddressMapping.AddrExtendAddr >> 16);
            ushort offset = (ushort)AddressMapping.AddrExtendAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.AddrExtendOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 20个数据组模式TwentyDataGroup

        /// <summary>
        /// Reads the TwentyDataGroup enable byte; the reply is decoded as a flag, not as an
        /// integer.
        /// </summary>
        public static PackageRequestReadData ReadTwentyDataGroup(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.TwentyDataGroupAddr >> 16);
            ushort offset = (ushort)AddressMapping.TwentyDataGroupAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.TwentyDataGroupOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Enabled only when the first data byte is exactly 0x05; 0x00, 0x01 or any other value
        /// reads as disabled. The out value is set to false before the integrity check so it is
        /// assigned on every path, including the failure return.
        /// </summary>
        public static bool ParseTwentyDataGroup(PackageRequestReadData pack, out bool isEanbleTwentyDataGroup)
        {
            isEanbleTwentyDataGroup = false;
            if (!IsPackageIntegrated(pack, AddressMapping.TwentyDataGroupOccupancy))
                return false;
            // Only Data[0] is examined; any further bytes covered by the Occupancy are ignored.
            if (pack.Data[0] == 0x05)
            {
                isEanbleTwentyDataGroup = true;
            }
            return true;
        }

        /// <summary>
        /// The flag byte is placed directly instead of going through PatchDataWithoutUnLockCodes,
        /// so 0x05 lands in data[0] whatever byte order that encoder uses.
        /// </summary>
        public static PackageRequestWriteData SetTwentyDataGroup(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, bool isEanbleTwentyDataGroup,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A new byte array starts zeroed, so every byte after data[0] is sent as 0x00.
            byte[] data = new byte[AddressMapping.TwentyDataGroupOccupancy];
            if (isEanbleTwentyDataGroup)
            {
                // 0x05 must stay in step with the check in ParseTwentyDataGroup, or a written
                // enable would read back as disabled.
                data[0] = 0x05;
            }
            else
            {
                // Explicit 0x00 for disabled; the array is already zero, so this only states the
                // value.
                data[0] = 0x00;
            }

            ushort addrTemp = (ushort)(AddressMapping.TwentyDataGroupAddr >> 16);
            ushort offset = (ushort)AddressMapping.TwentyDataGroupAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.TwentyDataGroupOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 交换组使能模式GroupSwapEn

        /// <summary>
        /// GroupSwapEn uses the same 0x05 enable-byte encoding as TwentyDataGroup, at its own
        /// address.
        /// </summary>
        public static PackageRequestReadData ReadGroupSwapEn(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.GroupSwapEnAddr >> 16);
            ushort offset = (ushort)AddressMapping.GroupSwapEnAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.GroupSwapEnOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// A failed integrity check returns false with the flag false, which looks the same as a
        /// disabled reading unless the return value is checked.
        /// </summary>
        public static bool ParseGroupSwapEn(PackageRequestReadData pack, out bool isEnableGroupSwapEn)
        {
            isEnableGroupSwapEn = false;
            if (!IsPackageIntegrated(pack, AddressMapping.GroupSwapEnOccupancy))
                return false;
            if (pack.Data[0] == 0x05)
            {
                isEnableGroupSwapEn = true;
            }
            return true;
        }

        public static PackageRequestWriteData SetGroupSwapEn(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, bool isEnableGroupSwapEn,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Zero-filled buffer of GroupSwapEnOccupancy bytes; only the first byte carries the
            // flag.
            byte[] data = new byte[AddressMapping.GroupSwapEnOccupancy];
            if (isEnableGroupSwapEn)
            {
                // Same marker that ParseGroupSwapEn tests for.
                data[0] = 0x05;
            }
            else
            {
                data[0] = 0x00;
            }

            ushort addrTemp = (ushort)(AddressMapping.GroupSwapEnAddr >> 16);
            ushort offset = (ushort)AddressMapping.GroupSwapEnAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.GroupSwapEnOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 交换组信息GroupSwapInfo

        /// <summary>
        /// GroupSwapInfo is read as an undecoded block of GroupSwapInfoOccupancy bytes.
        /// </summary>
        public static PackageRequestReadData ReadGroupSwapInfo(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.GroupSwapInfoAddr >> 16);
            ushort offset = (ushort)AddressMapping.GroupSwapInfoAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.GroupSwapInfoOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// On success the out array is pack.Data itself, not a copy, so changing groupSwapInfo
        /// changes the package's buffer too. On failure it is null, so callers must check the
        /// result before indexing.
        /// </summary>
        public static bool ParseGroupSwapInfo(PackageRequestReadData pack, out byte[] groupSwapInfo)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.GroupSwapInfoOccupancy))
            {
                groupSwapInfo = null;
                return false;
            }
            groupSwapInfo = pack.Data;
            return true;
        }

        /// <summary>
        /// The caller's array becomes the payload with no length or null check here;
        /// GroupSwapInfoOccupancy is passed alongside it as the field size.
        /// </summary>
        public static PackageRequestWriteData SetGroupSwapInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte[] groupSwapInfo,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.GroupSwapInfoAddr >> 16);
            ushort offset = (ushort)AddressMapping.GroupSwapInfoAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, groupSwapInfo, AddressMapping.GroupSwapInfoOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 多颜色色数SerialColorNum

        /// <summary>
        /// SerialColorNum is a plain integer field, handled like LowGrayCompensation.
        /// </summary>
        public static PackageRequestReadData ReadSerialColorNum(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.SerialColorNumAddr >> 16);
            ushort offset = (ushort)AddressMapping.SerialColorNumAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.SerialColorNumOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Yields 0 and false when the package fails the SerialColorNumOccupancy check.
        /// </summary>
        public static bool ParseSerialColorNum(PackageRequestReadData pack, out int serialColorNum)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SerialColorNumOccupancy))
            {
                serialColorNum = 0;
                return false;
            }
            ParseData(pack, out serialColorNum);
            return true;
        }

        public static PackageRequestWriteData SetSerialColorNum(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int serialColorNum,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The colour count goes to the encoder unchecked.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SerialColorNumOccupancy, serialColorNum);
            ushort addrTemp = (ushort)(AddressMapping.SerialColorNumAddr >> 16);
            ushort offset = (ushort)AddressMapping.SerialColorNumAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.SerialColorNumOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 多颜色每色点数SerialDotsNumPerColor

        /// <summary>
        /// SerialDotsNumPerColor uses the same integer read, parse and set pattern at its own
        /// address.
        /// </summary>
        public static PackageRequestReadData ReadSerialDotsNumPerColor(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.SerialDotsNumPerColorAddr >> 16);
            ushort offset = (ushort)AddressMapping.SerialDotsNumPerColorAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.SerialDotsNumPerColorOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// serialDotsNumPerColor is 0 and the result false on an incomplete package.
        /// </summary>
        public static bool ParseSerialDotsNumPerColor(PackageRequestReadData pack, out int serialDotsNumPerColor)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SerialDotsNumPerColorOccupancy))
            {
                serialDotsNumPerColor = 0;
                return false;
            }
            ParseData(pack, out serialDotsNumPerColor);
            return true;
        }

        public static PackageRequestWriteData SetSerialDotsNumPerColor(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int serialDotsNumPerColor,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SerialDotsNumPerColorOccupancy, serialDotsNumPerColor);
            ushort addrTemp = (ushort)(AddressMapping.SerialDotsNumPerColorAddr >> 16);
            ushort offset = (ushort)AddressMapping.SerialDotsNumPerColorAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.SerialDotsNumPerColorOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 多颜色RGB激活码SerialRGBCode

        /// <summary>
        /// SerialRGBCode packs four small codes into one integer; ParseSerialRGBCode and
        /// SetSerialRGBCode must agree on the bit layout.
        /// </summary>
        public static PackageRequestReadData ReadSerialRGBCode(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.SerialRGBCodeAddr >> 16);
            ushort offset = (ushort)AddressMapping.SerialRGBCodeAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.SerialRGBCodeOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Layout after ParseData: bits 0-1 red, bits 2-3 green, bits 4-5 blue, bits 6 and up
        /// virtualRed. On failure all four outputs are 0.
        /// </summary>
        public static bool ParseSerialRGBCode(PackageRequestReadData pack, out byte red, out byte green, out byte blue, out byte virtualRed)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SerialRGBCodeOccupancy))
            {
                red = 0;
                green = 0;
                blue = 0;
                virtualRed = 0;
                return false;
            }
            int data;
            ParseData(pack, out data);
            // Example: data = 0xE4 (1110 0100) gives red = 0, green = 0x04 >> 2 = 1, blue = 0x20
            // >> 4 = 2, virtualRed = 0xE4 >> 6 = 3.
            red = Convert.ToByte(data & 0x03);
            green = Convert.ToByte((data & 0x0C) >> 2);
            blue = Convert.ToByte((data & 0x30) >> 4);
            // virtualRed has no mask, so it takes every bit from 6 upward; if ParseData returns
            // 16384 or more, the shifted value exceeds 255 and Convert.ToByte throws
            // OverflowException.
            virtualRed = Convert.ToByte(data >> 6);
            return true;
        }

        /// <summary>
        /// red, green and blue must each be 0-3, since each gets a two-bit slot; a larger value
        /// spills into the next field.
        /// </summary>
        public static PackageRequestWriteData SetSerialRGBCode(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, byte red, byte green, byte blue, byte virtualRed,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Shifts bind tighter than |, so this is red | (green << 2) | (blue << 4) |
            // (virtualRed << 6). With red = 0, green = 1, blue = 2, virtualRed = 3 it gives 0 | 4
            // | 32 | 192 = 228 (0xE4), the inverse of the parse example. With green = 0, red = 5
            // sets bit 2 and reads back as red 1, green 1.
            int tempdata = red | green << 2 | blue << 4 | virtualRed << 6;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SerialRGBCodeOccupancy, tempdata);
            ushort addrTemp = (ushort)(AddressMapping.SerialRGBCodeAddr >> 16);
            ushort offset = (ushort)AddressMapping.SerialRGBCodeAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.SerialRGBCodeOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 自定义信号源0宽度TVCardDVI0Width

        /// <summary>
        /// This region and the next three cover width, height, horizontal offset and vertical
        /// offset of TVCardDVI0, each a separate integer field with its own address and Occupancy.
        /// </summary>
        public static PackageRequestReadData ReadTVCardDVI0Width(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0WidthAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0WidthAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.TVCardDVI0WidthOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// dviWidth is 0 and the result false when the package fails the TVCardDVI0WidthOccupancy
        /// check.
        /// </summary>
        public static bool ParseTVCardDVI0Width(PackageRequestReadData pack, out int dviWidth)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.TVCardDVI0WidthOccupancy))
            {
                dviWidth = 0;
                return false;
            }
            ParseData(pack, out dviWidth);
            return true;
        }

        public static PackageRequestWriteData SetTVCardDVI0Width(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int dviWidth,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // No check against the height or offsets happens here; each of the four DVI0 fields is
            // written by its own request.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TVCardDVI0WidthOccupancy, dviWidth);
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0WidthAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0WidthAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.TVCardDVI0WidthOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 自定义信号源0高度TVCardDVI0Height

        /// <summary>
        /// Same integer pattern as the width, at TVCardDVI0HeightAddr.
        /// </summary>
        public static PackageRequestReadData ReadTVCardDVI0Height(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0HeightAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0HeightAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.TVCardDVI0HeightOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// dviHeight is 0 and the result false on an incomplete package.
        /// </summary>
        public static bool ParseTVCardDVI0Height(PackageRequestReadData pack, out int dviHeight)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.TVCardDVI0HeightOccupancy))
            {
                dviHeight = 0;
                return false;
            }
            ParseData(pack, out dviHeight);
            return true;
        }

        public static PackageRequestWriteData SetTVCardDVI0Height(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int dviHeight,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TVCardDVI0HeightOccupancy, dviHeight);
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0HeightAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0HeightAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.TVCardDVI0HeightOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 自定义信号源0水平偏移TVCardDVI0OffsetX

        /// <summary>
        /// Horizontal offset; only the address and Occupancy differ from the width methods.
        /// </summary>
        public static PackageRequestReadData ReadTVCardDVI0OffsetX(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0OffsetXAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0OffsetXAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.TVCardDVI0OffsetXOccupancy, beginRequestEvent, recvReplyEvent);
        }

        public static bool ParseTVCardDVI0OffsetX(PackageRequestReadData pack, out int dviOffsetX)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.TVCardDVI0OffsetXOccupancy))
            {
                dviOffsetX = 0;
                return false;
            }
            ParseData(pack, out dviOffsetX);
            return true;
        }

        public static PackageRequestWriteData SetTVCardDVI0OffsetX(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int dviOffsetX,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // dviOffsetX is encoded by PatchDataWithoutUnLockCodes; how a negative value comes out
            // in the payload is decided there.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TVCardDVI0OffsetXOccupancy, dviOffsetX);
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0OffsetXAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0OffsetXAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.TVCardDVI0OffsetXOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 自定义信号源0垂直偏移TVCardDVI0OffsetY

        /// <summary>
        /// Vertical offset, the counterpart of OffsetX, at TVCardDVI0OffsetYAddr.
        /// </summary>
        public static PackageRequestReadData ReadTVCardDVI0OffsetY(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0OffsetYAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0OffsetYAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.TVCardDVI0OffsetYOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// dviOffsetY is 0 and the result false when the length check fails.
        /// </summary>
        public static bool ParseTVCardDVI0OffsetY(PackageRequestReadData pack, out int dviOffsetY)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.TVCardDVI0OffsetYOccupancy))
            {
                dviOffsetY = 0;
                return false;
            }
            ParseData(pack, out dviOffsetY);
            return true;
        }

        public static PackageRequestWriteData SetTVCardDVI0OffsetY(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int dviOffsetY,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TVCardDVI0OffsetYOccupancy, dviOffsetY);
            ushort addrTemp = (ushort)(AddressMapping.TVCardDVI0OffsetYAddr >> 16);
            ushort offset = (ushort)AddressMapping.TVCardDVI0OffsetYAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.TVCardDVI0OffsetYOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 扫描板逻辑位移单元每子场数LogicShiftUnitNumPerSubField

        /// <summary>
        /// LogicShiftUnitNumPerSubField is another integer field, read, parsed and written like the
        /// others.
        /// </summary>
        public static PackageRequestReadData ReadLogicShiftUnitNumPerSubField(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.LogicShiftUnitNumPerSubFieldAddr >> 16);
            ushort offset = (ushort)AddressMapping.LogicShiftUnitNumPerSubFieldAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.LogicShiftUnitNumPerSubFieldOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// ShiftUnitNum is 0 and the result false when the package fails the length check.
        /// </summary>
        public static bool ParseLogicShiftUnitNumPerSubField(PackageRequestReadData pack, out int ShiftUnitNum)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.LogicShiftUnitNumPerSubFieldOccupancy))
            {
                ShiftUnitNum = 0;
                return false;
            }
            ParseData(pack, out ShiftUnitNum);
            return true;
        }

        public static PackageRequestWriteData SetLogicShiftUnitNumPerSubField(string portName, byte addr, byte portAddr, ushort scanBoardAddr,
            int timeout, string tag, bool bBroadcast, int ShiftUnitNum,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // ShiftUnitNum is encoded unchecked into LogicShiftUnitNumPerSubFieldOccupancy-sized
            // data.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.LogicShiftUnitNumPerSubFieldOccupancy, ShiftUnitNum);
            ushort addrTemp = (ushort)(AddressMapping.LogicShiftUnitNumPerSubFieldAddr >> 16);
            ushort offset = (ushort)AddressMapping.LogicShiftUnitNumPerSubFieldAddr;
            return new PackageRequestWriteData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, bBroadcast, data, AddressMapping.LogicShiftUnitNumPerSubFieldOccupancy, beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region DVI独立拷贝控制命令DviEncypt

        /// <summary>
        /// DviEncyptEn is read-only in this region: it has a read request and a flag parser.
        /// </summary>
        public static PackageRequestReadData ReadDviEncyptEn(
            string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrTemp = (ushort)(AddressMapping.DviEncyptEnAddr >> 16);
            ushort offset = (ushort)AddressMapping.DviEncyptEnAddr;
            return new PackageRequestReadData(portName, ComputerAddr, addr, (byte)TransportModel.SerialRep,
                portAddr, scanBoardAddr, addrTemp, offset, 0, timeout, tag, AddressMapping.DviEncyptEnOccupancy, beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Same 0x05 enable-byte rule as the other flags: only Data[0] == 0x05 sets isDviEncypt,
        /// and it stays false on an incomplete package.
        /// </summary>
        public static bool ParseDviEncyptEn(PackageRequestReadData pack, out bool isDviEncypt)
        {
            isDviEncypt = false;
            if (!IsPackageIntegrated(pack, AddressMapping.DviEncyptEnOccupancy))
                return false;
            if (pack.Data[0] == 0x05)
                isDviEncypt = true;
            return true;
        }

        #endregion
    }
}
