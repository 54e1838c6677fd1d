/*
 * Builds read and write request packets for scan-board registers covering gray depth, gray mode,
 * sub-field timing, blanking, row change point and ABCD roll-over, and decodes read replies into
 * typed values. Every register follows one pattern: a 32-bit address from AddressMapping is split
 * into high and low 16-bit halves, and the register's Occupancy byte count sizes both the request
 * and the reply check. Set methods encode the value into a byte array, mostly through
 * PatchDataWithoutUnLockCodes, and wrap it in PackageRequestWriteData with ComputerAddr as the
 * source. Read methods build PackageRequestReadData with the same addressing, and the matching
 * Parse method must be given that reply. Each Parse method first checks the reply with
 * IsPackageIntegrated and returns false with a fallback out value when the reply is incomplete or
 * the decoded value is rejected.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 新版教研室请求和协议解析类
    /// </summary>
    public partial class TGProtocolParser
    {
        #region 教研室232协议方法
        /// <summary>
        /// 设置灰度深度
        /// </summary>
        public static PackageRequestWriteData SetGrayDepth(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
           , Int32 timeout, string tag, bool bBroadcast, int grayDepth, BeginPackageRequestEventHandler beginRequestEvent
           , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Starts as null because PatchDataWithoutUnLockCodes creates the array through its out
            // parameter; it is sized from GrayDepthOccupancy and filled from grayDepth, and that
            // helper decides the byte order.
            byte[] data = null;
            PatchDataWithoutUnLockCodes(out data, AddressMapping.GrayDepthOccupancy, grayDepth);
            // The 32-bit register address is split into two 16-bit halves for the packet header;
            // an address such as 0x00120034 gives hiAddr 0x0012 and loAddr 0x0034, because the
            // cast to UInt16 keeps only the low 16 bits.
            UInt16 hiAddr = (UInt16)(AddressMapping.GrayDepthAddr >> 16), loAddr = (UInt16)(AddressMapping.GrayDepthAddr);
            // The packet carries ComputerAddr as the sender, the caller's device and scan-board
            // addressing, the encoded bytes with their Occupancy count, and both callbacks; it is
            // only built here, and sending it is left to the caller.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.GrayDepthOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取灰度实现方式和灰度模式
        /// </summary>
        public static PackageRequestReadData ReadGrayMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A read request carries no payload, only the split address and GrayModeOccupancy as
            // the number of bytes the device should return.
            UInt16 hiAddr = (UInt16)(AddressMapping.GrayModeAddr >> 16), loAddr = (UInt16)(AddressMapping.GrayModeAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.GrayModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析灰度模式和灰度实现方式
        /// </summary>
        public static bool ParseGrayMode(PackageRequestReadData pack, out SyveTra.GigabitSystem.Common.GrayModeType grayMode, out SyveTra.GigabitSystem.Common.GrayRealizeType grayRealize)
        {
            // The reply is checked against the same GrayModeOccupancy that ReadGrayMode requested;
            // on failure the outputs fall back to the cast value 255 for the mode and 0 for the
            // realize type.
            if (!IsPackageIntegrated(pack, AddressMapping.GrayModeOccupancy))
            {
                grayMode = (SyveTra.GigabitSystem.Common.GrayModeType)255;
                grayRealize = 0;
                return false;
            }
            Int32 intData = 0;
            // ParseData assembles the reply bytes into one Int32, which holds both fields.
            ParseData(pack, out intData);
            // The cast to byte happens before the shift, so only the low byte counts and its upper
            // nibble becomes the realize type; for intData 0x21 this gives 2.
            int intGrayRealize = ((byte)intData >> 4);
            // The lower nibble is the gray mode; for intData 0x21 this gives 1.
            int intGrayMode = (byte)(intData & 0x0f);
            #region check if grayMode is Defined
            // Enum.Parse accepts any numeric string even when no member has that value, so it does
            // not reject bad data by itself; the IsDefined check that follows is what filters out
            // undefined modes.
            object parsedGrayMode = Enum.Parse(typeof(SyveTra.GigabitSystem.Common.GrayModeType), intGrayMode.ToString());
            if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.GrayModeType), parsedGrayMode))
            {
                grayMode = (SyveTra.GigabitSystem.Common.GrayModeType)parsedGrayMode;
            }
            else
            {
                // An undefined mode ends the parse before the realize nibble is looked at, so both
                // outputs get their fallbacks.
                grayMode = (SyveTra.GigabitSystem.Common.GrayModeType)255;
                grayRealize = 0;
                return false;
            }
            #endregion
            #region check if grayRealize is Defined
            // The realize nibble can only hold 0 to 15, and IsDefined filters out values in that
            // range that the enum does not name.
            object parsedGrayRealize = Enum.Parse(typeof(SyveTra.GigabitSystem.Common.GrayRealizeType), intGrayRealize.ToString());
            if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.GrayRealizeType), parsedGrayRealize))
            {
                grayRealize = (SyveTra.GigabitSystem.Common.GrayRealizeType)parsedGrayRealize;
            }
            else
            {
                // Here the method returns false while grayMode still holds the valid mode decoded
                // above, so callers must check the return value rather than the outputs.
                grayRealize = 0;
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 设置灰度实现方式和灰度模式
        /// </summary>
        public static PackageRequestWriteData SetGrayMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, SyveTra.GigabitSystem.Common.GrayModeType grayMode
            , SyveTra.GigabitSystem.Common.GrayRealizeType grayRealize, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // Packs the realize type into the upper nibble and the mode into the lower one, the
            // reverse of ParseGrayMode; realize 2 and mode 1 give 0x21. Each value must fit in
            // four bits for the parse to read it back unchanged.
            byte ucData = (byte)(((byte)grayRealize << 4) + (byte)grayMode);
            // The packed byte is widened to int for the helper, which spreads it over
            // GrayModeOccupancy bytes.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.GrayModeOccupancy, ucData);
            UInt16 hiAddr = (UInt16)(AddressMapping.GrayModeAddr >> 16), loAddr = (UInt16)(AddressMapping.GrayModeAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.GrayModeOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取每列子场最大灰度
        /// </summary>
        public static PackageRequestReadData ReadRefNumPerVs(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at RefNumPerVsAddr and asking for RefNumPerVsOccupancy
            // bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.RefNumPerVsAddr >> 16), loAddr = (UInt16)(AddressMapping.RefNumPerVsAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.RefNumPerVsOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析每列子场最大灰度
        /// </summary>
        public static bool ParseRefNumPerVs(PackageRequestReadData pack, out int refNumPerVs)
        {
            // The integrity check must pass first, because the decode below indexes Data[0] and
            // Data[1] directly.
            if (!IsPackageIntegrated(pack, AddressMapping.RefNumPerVsOccupancy))
            {
                refNumPerVs = 0;
                return false;
            }
            // The high byte sits in bits 1 to 7 of Data[1], so it is shifted right once, dropping
            // bit 0, before being placed above Data[0]; Data[0] 0x2C and Data[1] 0x06 give (0x03
            // << 8) + 0x2C = 812.
            refNumPerVs = ((((pack.Data[1] >> 1) << 8) + pack.Data[0]));
            return true;
        }

        /// <summary>
        /// 设置每列子场最大灰度
        /// </summary>
        public static PackageRequestWriteData SetRefNumPerVs(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int refNumPerVs, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The helper is called first because it creates the array; its first two bytes are
            // then overwritten with the shifted layout below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.RefNumPerVsOccupancy, refNumPerVs);
            UInt16 hiAddr = (UInt16)(AddressMapping.RefNumPerVsAddr >> 16), loAddr = (UInt16)(AddressMapping.RefNumPerVsAddr);
            // The low eight bits of the value go unchanged into the first byte.
            data[0] = (byte)refNumPerVs;
            // Mirrors ParseRefNumPerVs: the high byte is shifted left one place into bits 1 to 7,
            // so 812 (0x32C) gives data[1] 0x06. The cast to byte drops anything above bit 7, so
            // the value round-trips only while it is below 0x8000. Any bytes after index 1 keep
            // what the helper wrote.
            data[1] = (byte)((refNumPerVs >> 8) << 1);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.RefNumPerVsOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取消行间模式
        /// </summary>
        public static PackageRequestReadData ReadGhostRemoveMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at GhostRemoveModeAddr with GhostRemoveModeOccupancy
            // bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.GhostRemoveModeAddr >> 16), loAddr = (UInt16)(AddressMapping.GhostRemoveModeAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.GhostRemoveModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析消行间模式
        /// </summary>
        public static bool ParseGhostRemoveMode(PackageRequestReadData pack, out SyveTra.GigabitSystem.Common.GhostRemoveModeType ghostRemoveMode)
        {
            // An incomplete reply yields the cast value 255 as the mode and a false return.
            if (!IsPackageIntegrated(pack, AddressMapping.GhostRemoveModeOccupancy))
            {
                ghostRemoveMode = (SyveTra.GigabitSystem.Common.GhostRemoveModeType)255;
                return false;
            }
            Int32 intData = 0;
            ParseData(pack, out intData);
            // Unlike ParseGrayMode, the whole parsed integer is taken as the enum value, with no
            // nibble split; Enum.Parse accepts any number, so undefined values are caught only by
            // the IsDefined check below.
            object parsedGhostRemoveMode = Enum.Parse(typeof(SyveTra.GigabitSystem.Common.GhostRemoveModeType), intData.ToString());
            if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.GhostRemoveModeType), parsedGhostRemoveMode))
            {
                ghostRemoveMode = (SyveTra.GigabitSystem.Common.GhostRemoveModeType)parsedGhostRemoveMode;
            }
            else
            {
                // An out-of-range value gets the same 255 fallback as an incomplete reply; only
                // the false return marks either case.
                ghostRemoveMode = (SyveTra.GigabitSystem.Common.GhostRemoveModeType)255;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置消行间模式
        /// </summary>
        public static PackageRequestWriteData SetGhostRemoveMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, SyveTra.GigabitSystem.Common.GhostRemoveModeType ghostRemoveMode
            , BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The enum's numeric value is written as is, so it must fit in
            // GhostRemoveModeOccupancy bytes.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.GhostRemoveModeOccupancy, (int)ghostRemoveMode);
            UInt16 hiAddr = (UInt16)(AddressMapping.GhostRemoveModeAddr >> 16), loAddr = (UInt16)(AddressMapping.GhostRemoveModeAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.GhostRemoveModeOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取扫描器单行周期内间消隐个数
        /// </summary>
        public static PackageRequestReadData ReadBlankUnitNumPerScan(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at BlankUnitNumPerScanAddr with
            // BlankUnitNumPerScanOccupancy bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.BlankUnitNumPerScanAddr >> 16), loAddr = (UInt16)(AddressMapping.BlankUnitNumPerScanAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.BlankUnitNumPerScanOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描器单行周期内间消隐个数,示波器模式下disp_t为点的个数，真实模式下periods为行的个数
        /// </summary>
        public static bool ParseBlankUnitNumPerScan(PackageRequestReadData pack, out int blankUnitNumPerScan)
        {
            // On failure the count falls back to 0, which a caller can tell apart from a real zero
            // only through the return value.
            if (!IsPackageIntegrated(pack, AddressMapping.BlankUnitNumPerScanOccupancy))
            {
                blankUnitNumPerScan = 0;
                return false;
            }
            // The whole assembled integer is the count; there is no range check, so any value the
            // device returns is accepted.
            ParseData(pack, out blankUnitNumPerScan);
            return true;
        }

        /// <summary>
        /// 设置扫描器单行周期内间消隐个数
        /// </summary>
        public static PackageRequestWriteData SetBlankUnitNumPerScan(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int blankUnitNumPerScan, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The count is encoded over BlankUnitNumPerScanOccupancy bytes by the helper; it is
            // not validated here.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.BlankUnitNumPerScanOccupancy, blankUnitNumPerScan);
            UInt16 hiAddr = (UInt16)(AddressMapping.BlankUnitNumPerScanAddr >> 16), loAddr = (UInt16)(AddressMapping.BlankUnitNumPerScanAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.BlankUnitNumPerScanOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取行变点
        /// </summary>
        public static PackageRequestReadData ReadRowChangePoint(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at RowChangePointAddr with RowChangePointOccupancy
            // bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.RowChangePointAddr >> 16), loAddr = (UInt16)(AddressMapping.RowChangePointAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.RowChangePointOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析行变点
        /// </summary>
        public static bool ParseRowChangePoint(PackageRequestReadData pack, out int rowChangePoint)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.RowChangePointOccupancy))
            {
                rowChangePoint = 0;
                return false;
            }
            // The row change point is the raw assembled integer, passed through without checks.
            ParseData(pack, out rowChangePoint);
            return true;
        }

        /// <summary>
        /// 设置行变点
        /// </summary>
        public static PackageRequestWriteData SetRowChangePoint(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int rowChangePoint, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // Encoded by the same helper as the other plain integer registers, so a round trip
            // through ParseRowChangePoint returns the value as long as it fits in
            // RowChangePointOccupancy bytes.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.RowChangePointOccupancy, rowChangePoint);
            UInt16 hiAddr = (UInt16)(AddressMapping.RowChangePointAddr >> 16), loAddr = (UInt16)(AddressMapping.RowChangePointAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.RowChangePointOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取ABCD翻转使能
        /// </summary>
        public static PackageRequestReadData ReadABCDRollOver(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Both ParseABCDRollOver overloads decode the reply from this one read request; they
            // differ only in how they interpret the value.
            UInt16 hiAddr = (UInt16)(AddressMapping.ABCDRollOverAddr >> 16), loAddr = (UInt16)(AddressMapping.ABCDRollOverAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.ABCDRollOverOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析ABCD翻转使能
        /// </summary>
        public static bool ParseABCDRollOver(PackageRequestReadData pack, out bool isRollOver)
        {
            // On an incomplete reply the flag falls back to false, the same as a real "off", so
            // the return value is the only way to tell them apart.
            if (!IsPackageIntegrated(pack, AddressMapping.ABCDRollOverOccupancy))
            {
                isRollOver = false;
                return false;
            }
            int iData = 0;
            ParseData(pack, out iData);
            // Only exactly 0 or 1 is accepted; any other value, including 2 or 3 where bit 1 (scan
            // direction in the two-flag overload) is set, makes this overload return false.
            if (iData == 1)
            {
                isRollOver = true;
            }
            else if (iData == 0)
            {
                isRollOver = false;
            }
            else
            {
                isRollOver = false;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 设置ABCD翻转使能
        /// </summary>
        public static PackageRequestWriteData SetABCDRollOver(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, bool isRollOver, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // This overload writes a one-byte array holding 0 or 1, so it also clears bit 1, which
            // the two-flag overload uses for the descending scan direction.
            if (isRollOver)
            {
                data = new byte[] { 1 };
            }
            else
            {
                data = new byte[1];
            }
            UInt16 hiAddr = (UInt16)(AddressMapping.ABCDRollOverAddr >> 16), loAddr = (UInt16)(AddressMapping.ABCDRollOverAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.ABCDRollOverOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析ABCD翻转使能、扫描方向
        /// </summary>
        public static bool ParseABCDRollOver(PackageRequestReadData pack, out bool isRollOver, out bool isDescScan)
        {
            // Both outputs are set up front so that the early return and the bits not set below
            // leave them false.
            isRollOver = false;
            isDescScan = false;
            if (!IsPackageIntegrated(pack, AddressMapping.ABCDRollOverOccupancy))
            {
                return false;
            }
            int iData = 0;
            ParseData(pack, out iData);
            // Bit 0 is the roll-over flag and bit 1 the descending-scan flag; other bits are
            // ignored, so iData 3 sets both and iData 2 sets only isDescScan.
            if ((iData & 1) == 1)
            {
                isRollOver = true;
            }
            if (((iData & 2) >> 1) == 1)
            {
                isDescScan = true;
            }

            return true;
        }

        /// <summary>
        /// 设置ABCD翻转使能、扫描方向
        /// </summary>
        public static PackageRequestWriteData SetABCDRollOver(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, bool isRollOver, bool isDescScan, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The array is sized to the full occupancy and starts zero-filled, so any bytes after
            // the first are written as 0.
            byte[] data = new byte[AddressMapping.ABCDRollOverOccupancy];
            data[0] = 0;
            // The flags are ORed into the first byte as bits 0 and 1; both true gives 3, matching
            // the two-flag parse.
            if (isRollOver)
            {
                data[0] |= 1;
            }
            if (isDescScan)
            {
                data[0] |= 2;
            }
            UInt16 hiAddr = (UInt16)(AddressMapping.ABCDRollOverAddr >> 16), loAddr = (UInt16)(AddressMapping.ABCDRollOverAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.ABCDRollOverOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取扫描器4个门控时钟间隔
        /// </summary>
        public static PackageRequestReadData ReadGclkNumPerScan(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at GclkNumPerScanAddr with GclkNumPerScanOccupancy
            // bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.GclkNumPerScanAddr >> 16), loAddr = (UInt16)(AddressMapping.GclkNumPerScanAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.GclkNumPerScanOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描器4个门控时钟间隔
        /// </summary>
        public static bool ParseGclkNumPerScan(PackageRequestReadData pack, out int gclkNumPerScan)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.GclkNumPerScanOccupancy))
            {
                gclkNumPerScan = 0;
                return false;
            }
            // The assembled integer is returned as the interval with no range check.
            ParseData(pack, out gclkNumPerScan);
            return true;
        }

        /// <summary>
        /// 设置扫描器4个门控时钟间隔
        /// </summary>
        public static PackageRequestWriteData SetGclkNumPerScan(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int gclkNumPerScan, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The value is encoded over GclkNumPerScanOccupancy bytes; the same helper and byte
            // layout are used as the parse expects.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.GclkNumPerScanOccupancy, gclkNumPerScan);
            UInt16 hiAddr = (UInt16)(AddressMapping.GclkNumPerScanAddr >> 16), loAddr = (UInt16)(AddressMapping.GclkNumPerScanAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.GclkNumPerScanOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取点亮时间分配系数
        /// </summary>
        public static PackageRequestReadData ReadLightTimePerSubFieldRatio(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at LightTimePerSubFieldRatioAddr with
            // LightTimePerSubFieldRatioOccupancy bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.LightTimePerSubFieldRatioAddr >> 16), loAddr = (UInt16)(AddressMapping.LightTimePerSubFieldRatioAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.LightTimePerSubFieldRatioOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析点亮时间分配系数
        /// </summary>
        public static bool ParseLightTimePerSubFieldRatio(PackageRequestReadData pack, out int lightTimePerSubFieldRatio)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.LightTimePerSubFieldRatioOccupancy))
            {
                lightTimePerSubFieldRatio = 0;
                return false;
            }
            // The ratio is returned as the raw integer; any scaling into a fraction is up to the
            // caller.
            ParseData(pack, out lightTimePerSubFieldRatio);
            return true;
        }

        /// <summary>
        /// 设置点亮时间分配系数
        /// </summary>
        public static PackageRequestWriteData SetLightTimePerSubFieldRatio(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int lightTimePerSubFieldRatio, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // Written as a plain integer through the helper, matching how
            // ParseLightTimePerSubFieldRatio reads it back.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.LightTimePerSubFieldRatioOccupancy, lightTimePerSubFieldRatio);
            UInt16 hiAddr = (UInt16)(AddressMapping.LightTimePerSubFieldRatioAddr >> 16), loAddr = (UInt16)(AddressMapping.LightTimePerSubFieldRatioAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.LightTimePerSubFieldRatioOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取每子场扰动点数
        /// </summary>
        public static PackageRequestReadData ReadShiftUnitNumPerSubField(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at ShiftUnitNumPerSubFieldAddr with
            // ShiftUnitNumPerSubFieldOccupancy bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.ShiftUnitNumPerSubFieldAddr >> 16), loAddr = (UInt16)(AddressMapping.ShiftUnitNumPerSubFieldAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.ShiftUnitNumPerSubFieldOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析每子场扰动点数
        /// </summary>
        public static bool ParseShiftUnitNumPerSubField(PackageRequestReadData pack, out int shiftUnitNumPerSubField)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.ShiftUnitNumPerSubFieldOccupancy))
            {
                shiftUnitNumPerSubField = 0;
                return false;
            }
            // The count is the raw assembled integer and is not validated.
            ParseData(pack, out shiftUnitNumPerSubField);
            return true;
        }

        /// <summary>
        /// 设置每子场扰动点数
        /// </summary>
        public static PackageRequestWriteData SetShiftUnitNumPerSubField(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int shiftUnitNumPerSubField, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // Encoded over ShiftUnitNumPerSubFieldOccupancy bytes, so it round-trips through
            // ParseShiftUnitNumPerSubField while it fits.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ShiftUnitNumPerSubFieldOccupancy, shiftUnitNumPerSubField);
            UInt16 hiAddr = (UInt16)(AddressMapping.ShiftUnitNumPerSubFieldAddr >> 16), loAddr = (UInt16)(AddressMapping.ShiftUnitNumPerSubFieldAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.ShiftUnitNumPerSubFieldOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///4:3打点 读取4像素光亮时长
        /// </summary>
        public static PackageRequestReadData ReadTotalLightCdfResault(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address constant is named ScannerTotalLightCdfResaultddr, while the size comes
            // from ScannerTotalLightCdfResaultOccupancy; the parse and set methods below use the
            // same pair.
            UInt16 hiAddr = (UInt16)(AddressMapping.ScannerTotalLightCdfResaultddr >> 16), loAddr = (UInt16)(AddressMapping.ScannerTotalLightCdfResaultddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.ScannerTotalLightCdfResaultOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        ///4:3打点 读取4像素光亮时长
        /// </summary>
        public static bool ParseTotalLightCdfResault(PackageRequestReadData pack, out int TotalLightCdfResault)
        {
            // The integrity check uses the same occupancy the read requested, and failure yields 0
            // with a false return.
            if (!IsPackageIntegrated(pack, AddressMapping.ScannerTotalLightCdfResaultOccupancy))
            {
                TotalLightCdfResault = 0;
                return false;
            }
            ParseData(pack, out TotalLightCdfResault);
            return true;
        }

        /// <summary>
        /// 4:3单元位移模式 写扫描器4像素光亮时间
        /// </summary>
        public static PackageRequestWriteData SetTotalLightCdfResault(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int TotalLightCdfResault, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The duration is encoded as a plain integer over ScannerTotalLightCdfResaultOccupancy
            // bytes, the layout ParseTotalLightCdfResault expects.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ScannerTotalLightCdfResaultOccupancy, TotalLightCdfResault);
            UInt16 hiAddr = (UInt16)(AddressMapping.ScannerTotalLightCdfResaultddr >> 16), loAddr = (UInt16)(AddressMapping.ScannerTotalLightCdfResaultddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.ScannerTotalLightCdfResaultOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取扫描器过渡点数
        /// </summary>
        public static PackageRequestReadData ReadTotalUnitNumPerSubField(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at TotalUnitNumPerSubFieldAddr with
            // TotalUnitNumPerSubFieldOccupancy bytes.
            UInt16 hiAddr = (UInt16)(AddressMapping.TotalUnitNumPerSubFieldAddr >> 16), loAddr = (UInt16)(AddressMapping.TotalUnitNumPerSubFieldAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.TotalUnitNumPerSubFieldOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描器过渡点数
        /// </summary>
        public static bool ParseTotalUnitNumPerSubField(PackageRequestReadData pack, out int totalUnitNumPerSubField)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.TotalUnitNumPerSubFieldOccupancy))
            {
                totalUnitNumPerSubField = 0;
                return false;
            }
            // The count is the raw assembled integer, passed through without checks.
            ParseData(pack, out totalUnitNumPerSubField);
            return true;
        }

        /// <summary>
        /// 设置扫描器过渡点数
        /// </summary>
        public static PackageRequestWriteData SetTotalUnitNumPerSubField(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, bool bBroadcast, int totalUnitNumPerSubField, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // Encoded by the shared helper, so any value too large for
            // TotalUnitNumPerSubFieldOccupancy bytes is handled by that helper, not checked here.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.TotalUnitNumPerSubFieldOccupancy, totalUnitNumPerSubField);
            UInt16 hiAddr = (UInt16)(AddressMapping.TotalUnitNumPerSubFieldAddr >> 16), loAddr = (UInt16)(AddressMapping.TotalUnitNumPerSubFieldAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr
                , hiAddr, loAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.TotalUnitNumPerSubFieldOccupancy
                , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取扫描器全亮时长
        /// </summary>
        public static PackageRequestReadData ReadLightTimePerSubField(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr
            , Int32 timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent
            , CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Same read pattern, addressed at LightTimePerSubFieldAddr with
            // LightTimePerSubFieldOccupancy bytes; the reply must be checked against that same
            // occupancy before it is decoded.
            UInt16 hiAddr = (UInt16)(AddressMapping.LightTimePerSubFieldAddr >> 16), loAddr = (UInt16)(AddressMapping.LightTimePerSubFieldAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr
                , 1, portAddr, scanBoardAddr, hiAddr, loAddr, 0
                , timeout, tag, AddressMapping.LightTimePerSubFieldOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
    }
}
