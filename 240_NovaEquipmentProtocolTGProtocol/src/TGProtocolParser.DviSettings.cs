/*
 * Builds read and write request packages for one device register at a time: hold time, sync-signal
 * presence, DVI mode and signal selection, source signal state, per-index DVI width, height and
 * window offsets, the split-line offsets, a smart-set block and port enable state. It also decodes
 * the data of read packages. Every builder splits a 32-bit register address from AddressMapping
 * into 16-bit high and low halves and passes them to PackageRequestReadData or
 * PackageRequestWriteData, along with a byte length that is usually an AddressMapping occupancy.
 * Every Parse method first checks the package with IsPackageIntegrated against the occupancy its
 * Read counterpart requested, and returns false with a default value when that check fails.
 * Indexed registers sit DviOccupancy apart, and their Parse methods recover the index from the
 * address stored in the package. The methods keep no state of their own, so a read package and the
 * Parse method it is handed to must refer to the same register.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        ///发送保持时间
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="holdTimeSec"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetHoldTime(string portName, byte addr, int timeout, string tag, bool bBroadcast, int holdTimeSec, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes builds the payload from holdTimeSec and
            // HoldTimeOccupancy. The same occupancy is then passed as the write length, so payload
            // size and declared length both come from one constant.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.HoldTimeOccupancy, holdTimeSec);

            // The 32-bit address is split into two ushorts: shifting right by 16 keeps the upper
            // half and the plain cast keeps the lower half. For example, an address of 0x00012345
            // gives highAddr 0x0001 and lowAddr 0x2345. Every builder in this class repeats this
            // split.
            ushort highAddr = (ushort)(AddressMapping.HoldTimeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.HoldTimeAddr);

            // Only portName, the device addr, the split address, timeout, tag, bBroadcast, the
            // payload, its length and the two handlers vary between the write builders here; the
            // remaining constant arguments are the same in each of them.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.HoldTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 查询是否有场同步信号
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadIsHasGenLock(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A plain read with no payload. The occupancy passed at the end sets how many bytes
            // are requested, and ParseIsHasGenLock checks the package against that same value.
            ushort highAddr = (ushort)(AddressMapping.IsHasGenLockAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.IsHasGenLockAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.IsHasGenLockOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Success is reported separately from the decoded flag. A false return means the package
        /// failed IsPackageIntegrated, and isHasGenLock is then only a false default, not a
        /// reading.
        /// </summary>
        public static bool ParseIsHasGenLock(PackageRequestReadData pack, out bool isHasGenLock)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.IsHasGenLockOccupancy))
            {
                isHasGenLock = false;
                return false;
            }
            // Only the first byte is tested, and only the exact value 32 counts as yes. Any other
            // first byte, such as 0 or 33, yields false while the method still returns true. Later
            // bytes are ignored.
            if (pack.Data[0] == 32)
            {
                isHasGenLock = true;
            }
            else
            {
                isHasGenLock = false;
            }
            return true;
        }

        /// <summary>
        /// 获取DVI模式
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDviMode(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the DVI mode register as raw bytes. Either ParseDviMode overload can decode
            // the result, since both check DviModeOccupancy.
            ushort highAddr = (ushort)(AddressMapping.DviModeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviModeAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DviModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// The integer overload returns the raw value from ParseData with no mapping, so callers
        /// see the same numbers that SetDviMode(int) writes.
        /// </summary>
        public static bool ParseDviMode(PackageRequestReadData pack, out int dviMode)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.DviModeOccupancy))
            {
                dviMode = 0;
                return false;
            }
            // ParseData turns the package data into an int. The other int-valued Parse methods in
            // this class use the same call, so they all share one encoding of register bytes.
            ParseData(pack, out dviMode);
            return true;
        }

        /// <summary>
        /// 设置DVI模式
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Writes dviMode unchanged, so this overload can store any number. The VedioSelectMode
            // overload of SetDviMode only ever writes 90 or 255.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviModeOccupancy, dviMode);
            ushort highAddr = (ushort)(AddressMapping.DviModeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviModeAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
    
        /// <summary>
        /// 获取DVI模式
        /// </summary>
        /// <returns></returns>
        public static bool ParseDviMode(PackageRequestReadData pack, out VedioSelectMode dviMode)
        {
            // The standard-resolution default is assigned before the integrity check, so it is
            // also what a caller gets when the method returns false.
            dviMode = VedioSelectMode.DVIStandardResolution;
            if (!IsPackageIntegrated(pack, AddressMapping.DviModeOccupancy))
            {
                return false;
            }
            int mode = 0;
            ParseData(pack, out mode);
            // Only the raw value 90 is read as DVIHalfResolution. Every other value, including the
            // 255 written for standard mode and anything stored through the int overload, stays
            // DVIStandardResolution. Trace: raw 90 gives half, while raw 255 or raw 0 gives
            // standard.
            if(mode == 90){
                dviMode = VedioSelectMode.DVIHalfResolution;
            }
            return true;
        }

        /// <summary>
        /// 设置DVI模式
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, VedioSelectMode dviMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Maps the enum to the two raw values the read side understands. DVIHalfResolution
            // becomes 90 and every other VedioSelectMode member becomes 255, which
            // ParseDviMode(VedioSelectMode) reads back as DVIStandardResolution. A write followed
            // by a read therefore keeps only the half-versus-standard distinction.
            int d =0;
            if (dviMode == VedioSelectMode.DVIHalfResolution)
            {
                d = 90;
            }
            else
            {
                d = 255;
            }
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviModeOccupancy, d);
            ushort highAddr = (ushort)(AddressMapping.DviModeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviModeAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取选择信号类型
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDviSelect(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Reads the signal-selection register. Either ParseDviSelect overload can take the
            // result, because both check DviSelectOccupancy.
            ushort highAddr = (ushort)(AddressMapping.DviSelectAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviSelectAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DviSelectOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Returns the raw selection number with no range check, so values without a DviSelectMode
        /// member pass through as plain ints. The enum overload folds such values into Auto
        /// instead.
        /// </summary>
        public static bool ParseDviSelect(PackageRequestReadData pack, out int dviSelect)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.DviSelectOccupancy))
            {
                dviSelect = 0;
                return false;
            }
            ParseData(pack, out dviSelect);
            return true;
        }

        /// <summary>
        /// 设置选择信号类型
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviSelect(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviSelect, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Writes dviSelect as given, with no check that it matches a DviSelectMode member.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviSelectOccupancy, dviSelect);

            ushort highAddr = (ushort)(AddressMapping.DviSelectAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviSelectAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviSelectOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// This enum overload has two different fallbacks. It gives UserSet, with a false return,
        /// when the package fails its integrity check. It gives Auto, with a true return, when the
        /// package is whole but the number is not a DviSelectMode member.
        /// </summary>
        public static bool ParseDviSelect(PackageRequestReadData pack, out DviSelectMode  dviSelectMode)
        {
            dviSelectMode = DviSelectMode.UserSet;
            if (!IsPackageIntegrated(pack, AddressMapping.DviSelectOccupancy))
            {
                return false;
            }
            int dviSelect = 0;
            ParseData(pack, out dviSelect);
            // Enum.Parse on a numeric string returns an enum value even when no member has that
            // number. The IsDefined check below is therefore what separates known values from
            // unknown ones: an unmatched number parses without error and is then mapped to Auto.
            object o = Enum.Parse(typeof(DviSelectMode), dviSelect.ToString());
            if (Enum.IsDefined(typeof(DviSelectMode), o))
            {
                dviSelectMode = (DviSelectMode)o;
            }
            else
            {
                dviSelectMode = DviSelectMode.Auto;
            }
            return true;
        }

        /// <summary>
        /// 设置选择信号类型
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviSelect(string portName, byte addr, int timeout, string tag, bool bBroadcast, DviSelectMode dviSelectMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = null;
            // The enum is cast to its underlying int, so the value written is the member's number.
            // ParseDviSelect(DviSelectMode) reads that number back as the same member.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviSelectOccupancy, (int)dviSelectMode);
            ushort highAddr = (ushort)(AddressMapping.DviSelectAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviSelectAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviSelectOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取信号状态
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadSourceSingalState(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads the source signal state block of SourceSingalStateOccupancy bytes.
            // ParseSender_SourceSingalStateSpace returns those bytes without decoding them.
            ushort highAddr = (ushort)(AddressMapping.SourceSingalStateAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.SourceSingalStateAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.SourceSingalStateOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// StateInfo is assigned the package's own Data array reference, so later changes to
        /// pack.Data show through StateInfo. It stays null when the integrity check fails.
        /// </summary>
        public static bool ParseSender_SourceSingalStateSpace(PackageRequestReadData pack, out byte[] StateInfo)
        {
            StateInfo = null;
            if (!IsPackageIntegrated(pack, AddressMapping.SourceSingalStateOccupancy))
            {
                return false;
            }
            StateInfo = pack.Data;
            return true;
        }

        /// <summary>
        /// 读取选择信号类型
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSelectSingalType(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads from SourceSelectSingalBitAddr with SelectSingalTypeOccupancy as the length.
            // ParseSender_SelectSingalType checks against that same occupancy, which keeps the
            // read and its parse paired.
            ushort highAddr = (ushort)(AddressMapping.SourceSelectSingalBitAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.SourceSelectSingalBitAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.SelectSingalTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Like ParseSender_SourceSingalStateSpace, this hands back the raw Data array by reference
        /// and leaves it null when the integrity check fails.
        /// </summary>
        public static bool ParseSender_SelectSingalType(PackageRequestReadData pack, out byte[] StateInfo)
        {
            StateInfo = null;
            if (!IsPackageIntegrated(pack, AddressMapping.SelectSingalTypeOccupancy))
            {
                return false;
            }
            StateInfo = pack.Data;
            return true;
        }

        #region DVI
        
        /// <summary>
        /// 获取源宽
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDviWidth(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Each index moves the address DviOccupancy further from DviWidthAddr: index 0 reads
            // DviWidthAddr itself, and index 2 reads DviWidthAddr + 2 × DviOccupancy. The sum is
            // formed before the split, so a carry out of the low 16 bits lands in highAddr. The
            // index is not bounds-checked.
            ushort highAddr = (ushort)((AddressMapping.DviWidthAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviWidthAddr + AddressMapping.DviOccupancy * index);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DviWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Recovers the index by undoing the Read step: the two halves are rejoined, DviWidthAddr
        /// is subtracted and the difference is divided by DviOccupancy. For a package built with
        /// index 3 the difference is 3 × DviOccupancy, so index comes out as 3. The index is set
        /// before the integrity check, so it is filled in even when the method returns false.
        /// </summary>
        public static bool ParseDDviWidth(PackageRequestReadData pack, out int index, out int dviWidth)
        {
            // Shifting the high half left by 16 and adding the low half rebuilds the same 32-bit
            // address that ReadDviWidth split.
            uint addr = (((uint)pack.HighAddr) << 16) + pack.LowAddr;
            // The package is expected to come from ReadDviWidth, whose address is at or above
            // DviWidthAddr. Only then are the uint difference, and so the index, meaningful.
            uint value = addr - AddressMapping.DviWidthAddr;
            index = (int)(value / AddressMapping.DviOccupancy);

            if (!IsPackageIntegrated(pack, AddressMapping.DviWidthOccupancy))
            {
                dviWidth = 0;
                return false;
            }
            ParseData(pack, out dviWidth);
            return true;
        }

        /// <summary>
        /// 设置源宽
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviWidth(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int dviWidth, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // Targets the same base-plus-index address as ReadDviWidth, so a later read of that
            // index reaches this register. Both handlers default to null here, unlike most
            // builders in this class.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviWidthOccupancy, dviWidth);

            ushort highAddr = (ushort)((AddressMapping.DviWidthAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviWidthAddr + AddressMapping.DviOccupancy * index);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 设置真实源宽
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetRealDviWidth(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dviWidth, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // Unlike SetDviWidth, this takes no index and writes to the single RealDviWidthAddr
            // register, using its own RealDviWidthOccupancy for both payload and length.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.RealDviWidthOccupancy, dviWidth);
            ushort highAddr = (ushort)(AddressMapping.RealDviWidthAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.RealDviWidthAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.RealDviWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取源高
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDviHeight(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Uses the same base-plus-index addressing as the width registers, starting from
            // DviHeightAddr with the shared DviOccupancy stride.
            ushort highAddr = (ushort)((AddressMapping.DviHeightAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviHeightAddr + AddressMapping.DviOccupancy * index);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DviHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Mirrors ParseDDviWidth with DviHeightAddr as the base. The index is derived from the
        /// stored address before the integrity check, and dviHeight is 0 with a false return when
        /// that check fails.
        /// </summary>
        public static bool ParseDviHeight(PackageRequestReadData pack, out int index, out int dviHeight)
        {
            uint addr = (((uint)pack.HighAddr) << 16) + pack.LowAddr;
            uint value = addr - AddressMapping.DviHeightAddr;
            index = (int)(value / AddressMapping.DviOccupancy);

            if (!IsPackageIntegrated(pack, AddressMapping.DviHeightOccupancy))
            {
                dviHeight = 0;
                return false;
            }
            ParseData(pack, out dviHeight);
            return true;
        }

        /// <summary>
        /// 设置源高
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviHeight(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int dvi0Height, BeginPackageRequestEventHandler beginRequestEvent = null, CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            byte[] data;
            // The value parameter dvi0Height is written to whatever index is given, through the
            // same indexed address that ReadDviHeight uses.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviHeightOccupancy, dvi0Height);
            ushort highAddr = (ushort)((AddressMapping.DviHeightAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviHeightAddr + AddressMapping.DviOccupancy * index);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取X窗口偏移
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDviOffsetX(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Horizontal offset slots share the width and height stride: DviOffsetXAddr +
            // DviOccupancy × index, with the sum formed before the split.
            ushort highAddr = (ushort)((AddressMapping.DviOffsetXAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviOffsetXAddr + AddressMapping.DviOccupancy * index);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DviOffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Index recovery works as in ParseDDviWidth but subtracts DviOffsetXAddr. A package built
        /// by a different indexed read would yield a wrong index here, because its base differs.
        /// </summary>
        public static bool ParseDviOffsetX(PackageRequestReadData pack, out int index, out int dviOffsetX)
        {
            uint addr = (((uint)pack.HighAddr) << 16) + pack.LowAddr;
            uint value = addr - AddressMapping.DviOffsetXAddr;
            index = (int)(value / AddressMapping.DviOccupancy);

            if (!IsPackageIntegrated(pack, AddressMapping.DviOffsetXOccupancy))
            {
                dviOffsetX = 0;
                return false;
            }
            ParseData(pack, out dviOffsetX);
            return true;
        }

        /// <summary>
        /// 设置X窗口偏移
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviOffsetX(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int dviOffsetX, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Payload and address follow ReadDviOffsetX, so writing then reading the same index
            // reaches the same register.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviOffsetXOccupancy, dviOffsetX);

            ushort highAddr = (ushort)((AddressMapping.DviOffsetXAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviOffsetXAddr + AddressMapping.DviOccupancy * index);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviOffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取Y窗口偏移
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDviOffsetY(string portName, byte addr, int timeout, string tag, int index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Vertical offset slots are addressed from DviOffsetYAddr with the shared DviOccupancy
            // stride.
            ushort highAddr = (ushort)((AddressMapping.DviOffsetYAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviOffsetYAddr + AddressMapping.DviOccupancy * index);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.DviOffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Same shape as ParseDviOffsetX with DviOffsetYAddr as the base. The index is set even on
        /// a false return, and dviOffsetY is then 0.
        /// </summary>
        public static bool ParseDviOffsetY(PackageRequestReadData pack, out int index, out int dviOffsetY)
        {
            uint addr = (((uint)pack.HighAddr) << 16) + pack.LowAddr;
            uint value = addr - AddressMapping.DviOffsetYAddr;
            index = (int)(value / AddressMapping.DviOccupancy);

            if (!IsPackageIntegrated(pack, AddressMapping.DviOffsetYOccupancy))
            {
                dviOffsetY = 0;
                return false;
            }
            ParseData(pack, out dviOffsetY);
            return true;
        }

        /// <summary>
        /// 设置Y窗口偏移
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDviOffsetY(string portName, byte addr, int timeout, string tag, bool bBroadcast, int index, int dviOffsetY, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Builds a payload of DviOffsetYOccupancy bytes from dviOffsetY and targets the same
            // indexed address as ReadDviOffsetY.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.DviOffsetYOccupancy, dviOffsetY);
            ushort highAddr = (ushort)((AddressMapping.DviOffsetYAddr + AddressMapping.DviOccupancy * index) >> 16);
            ushort lowAddr = (ushort)(AddressMapping.DviOffsetYAddr + AddressMapping.DviOccupancy * index);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.DviOffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取双像素分割线X位置
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDvi1Dvi0OffsetX(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Not indexed: this value lives at the single Dvi1Dvi0OffsetXAddr register, so its
            // parser has no index to recover.
            ushort highAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetXAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetXAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.Dvi1Dvi0OffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Returns the raw ParseData value, or 0 with false when the package fails the
        /// Dvi1Dvi0OffsetXOccupancy check.
        /// </summary>
        public static bool ParseDvi1Dvi0OffsetX(PackageRequestReadData pack, out int dvi1Dvi0OffsetX)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Dvi1Dvi0OffsetXOccupancy))
            {
                dvi1Dvi0OffsetX = 0;
                return false;
            }
            ParseData(pack, out dvi1Dvi0OffsetX);
            return true;
        }

        /// <summary>
        /// 设置双像素分割线X位置
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDvi1Dvi0OffsetX(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dvi1Dvi0OffsetX, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Writes to the fixed Dvi1Dvi0OffsetXAddr register with the same occupancy the read
            // uses.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.Dvi1Dvi0OffsetXOccupancy, dvi1Dvi0OffsetX);

            ushort highAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetXAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetXAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.Dvi1Dvi0OffsetXOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取双像素分割线Y位置
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadDvi1Dvi0OffsetY(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The vertical counterpart of ReadDvi1Dvi0OffsetX, again a single fixed register with
            // no index.
            ushort highAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetYAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetYAddr);
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.Dvi1Dvi0OffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Same pattern as ParseDvi1Dvi0OffsetX, checked against Dvi1Dvi0OffsetYOccupancy.
        /// </summary>
        public static bool ParseDvi1Dvi0OffsetY(PackageRequestReadData pack, out int dvi1Dvi0OffsetY)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Dvi1Dvi0OffsetYOccupancy))
            {
                dvi1Dvi0OffsetY = 0;
                return false;
            }
            ParseData(pack, out dvi1Dvi0OffsetY);
            return true;
        }

        /// <summary>
        /// 设置双像素分割线Y位置
        /// </summary>
        /// <returns></returns>
        public static PackageRequestWriteData SetDvi1Dvi0OffsetY(string portName, byte addr, int timeout, string tag, bool bBroadcast, int dvi1Dvi0OffsetY, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // A fixed-address write that mirrors SetDvi1Dvi0OffsetX for the Y register.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out data, AddressMapping.Dvi1Dvi0OffsetYOccupancy, dvi1Dvi0OffsetY);
            ushort highAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetYAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.Dvi1Dvi0OffsetYAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, AddressMapping.Dvi1Dvi0OffsetYOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        /// <summary>
        /// 设置发送卡智能设置模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSenderCardSmartSetMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Takes a ready-made byte array instead of a value, so there is no
            // PatchDataWithoutUnLockCodes step and the write length is data.Length rather than an
            // occupancy; the caller decides the size. A null data throws NullReferenceException
            // when data.Length is read, before any package is created.
            ushort highAddr = (ushort)(AddressMapping.SenderCardSmartSetModeAddr >> 16);
            ushort lowAddr = (ushort)(AddressMapping.SenderCardSmartSetModeAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, bBroadcast, data, data.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 获取发送卡各端口的启用状态
        /// </summary>
        /// <returns></returns>
        public static PackageRequestReadData ReadPortEnable(String portName, Byte addr, Int32 timeout, string tag, Int32 index, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The port index selects one of four address tiers, each with its own base. Within a
            // tier, the address is base + PortOccupancy × (index − tier threshold). Both halves
            // start at 0, and every branch below assigns them.
            ushort highAddr = 0;
            ushort lowAddr = 0;
            // The first matching branch wins, so thresholds are tested from New32PortOccupancy
            // downward. Trace: an index equal to New16PortOccupancy + 3 that is below
            // New32PortOccupancy fails the first test, passes the second, and reads
            // PortEnableNext16Addr + 3 × PortOccupancy. An index below NewPortOccupancy falls
            // through to PortEnableAddr + PortOccupancy × index.
            if (index >= AddressMapping.New32PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortEnableNext32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortEnableNext32Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New32PortOccupancy));
            }
            else if (index >= AddressMapping.New16PortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortEnableNext16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortEnableNext16Addr + AddressMapping.PortOccupancy * (index - AddressMapping.New16PortOccupancy));
            }
            else if (index >= AddressMapping.NewPortOccupancy)
            {
                highAddr = (ushort)((AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy)) >> 16);
                lowAddr = (ushort)(AddressMapping.PortEnableNextAddr + AddressMapping.PortOccupancy * (index - AddressMapping.NewPortOccupancy));
            }
            else
            {
                highAddr = (ushort)((AddressMapping.PortEnableAddr + AddressMapping.PortOccupancy * index) >> 16);
                lowAddr = (ushort)(AddressMapping.PortEnableAddr + AddressMapping.PortOccupancy * index);
            }

            // The length is PortEnableOccupancy for every tier, so only the address changes with
            // the index.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x0, 0, highAddr, lowAddr, 0, timeout, tag, AddressMapping.PortEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
    }
}
