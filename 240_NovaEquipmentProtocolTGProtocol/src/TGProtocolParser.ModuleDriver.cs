/*
 * Builds read and write request packets for the scan driver board's module settings, and parses
 * the replies to reads. Each builder splits a 32-bit register address from AddressMapping into
 * high and low 16-bit words. It passes them, with that register's occupancy as the byte length,
 * into a PackageRequestReadData or PackageRequestWriteData along with the caller's routing,
 * timeout, tag and handlers. Write builders turn the value into bytes with
 * PatchDataWithoutUnLockCodes, except the data group order, which packs nibbles itself. Each Parse
 * method checks a read packet with IsPackageIntegrated against the occupancy its Read builder
 * used, and only then decodes. Enum-valued parsers also reject numbers with no named member.
 */
using System;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region （0x10CG） 刷新率时钟占空比

        /// <summary>
        /// 生成写刷新率时钟占空比数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="dclkHighRatio">刷新率时钟占空比</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDclkHighRatio(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int dclkHighRatio, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //占空比(Occupancy)
            byte[] data;
            // Turns dclkHighRatio into the payload bytes using DclkHighRatioOccupancy. That same
            // constant is passed to the packet below as its length, so both places must name the
            // same occupancy.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DclkHighRatioOccupancy, dclkHighRatio);
            // Upper 16 bits of the register address. For example, an address of 0x12345678 shifted
            // right by 16 gives addrH 0x1234.
            UInt16 addrH = (UInt16)(AddressMapping.DclkHighRatioAddr >> 16);
            // The cast keeps only the low 16 bits, so the same example gives addrL 0x5678. The
            // packet gets the full 32-bit address as these two words.
            UInt16 addrL = (UInt16)AddressMapping.DclkHighRatioAddr;
            // The literal 1 and 0 arguments are the same in every builder in this file. In write
            // packets, bBroadcast, the data bytes and the occupancy length come after the tag, and
            // both handlers are handed over unchanged.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.DclkHighRatioOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region （0x10a9）数据流向

        /// <summary>
        /// (0x10a9)数据流向
        /// 生成获取数据流向数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDataDirection(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Read requests carry no payload. Only the address words and DataDirectionOccupancy go
            // into the packet, and ParseDataDirection checks the reply against that same constant.
            UInt16 addrH = (UInt16)(AddressMapping.DataDirectionAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DataDirectionAddr;
            // Unlike the write builders, the read constructor takes no broadcast flag and no data
            // array, only the occupancy as the expected length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.DataDirectionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10a9)数据流向
        /// 解析数据流向
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="dataDriection">数据流向</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseDataDirection(PackageRequestReadData pack, out DataDirectionType dataDriection)
        {
            // Decoding starts only after IsPackageIntegrated accepts the packet for
            // DataDirectionOccupancy. If this constant changed here but not in ReadDataDirection,
            // replies would be checked against the wrong length.
            if (!IsPackageIntegrated(pack, AddressMapping.DataDirectionOccupancy))
            {
                // On failure, the out value is 0xFF cast to the enum, which need not be a named
                // member. Callers should rely on the returned bool, not on this value.
                dataDriection = (DataDirectionType)0xFF;
                return false;
            }
            int iDataDirection;
            // ParseData turns the reply bytes into one integer. The byte order and width it uses
            // are decided by that shared helper.
            ParseData(pack, out iDataDirection);
            // Enum.Parse on a numeric string returns a value for any number that fits the enum's
            // underlying type, even one with no named member. The IsDefined check below is
            // therefore what rejects unknown codes. For example, a reply of 7 parses but fails
            // there if no member equals 7.
            object o = Enum.Parse(typeof(DataDirectionType), iDataDirection.ToString());
            if (Enum.IsDefined(typeof(DataDirectionType), o))
            {
                dataDriection = (DataDirectionType)o;
                return true;
            }
            else
            {
                // An undefined number falls back to the same 0xFF value as an integrity failure,
                // so the out value alone cannot tell the two cases apart.
                dataDriection = (DataDirectionType)0xFF;
                return false;
            }
        }

        /// <summary>
        /// (0x10a9)数据流向
        /// 生成写数据流向数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="dataDriection">数据流向</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDataDirection(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                DataDirectionType dataDriection, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // The enum is written as its integer value. No check is made that it is a defined
            // member, so any cast number is packed as it is.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DataDirectionOccupancy, (int)dataDriection);
            UInt16 addrH = (UInt16)(AddressMapping.DataDirectionAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DataDirectionAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.DataDirectionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region （0x1078、0x1097、0x10af）模组宽

        /// <summary>
        /// （0x1078、0x1097、0x10af）模组宽
        /// 生成读模组宽数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadModuleWidth(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reading starts at ModuleWidthAddr with ModuleWidthOccupancy bytes.
            // ReadModuleWidthAndHeigth uses the same start address with its own occupancy
            // constant.
            UInt16 addrH = (UInt16)(AddressMapping.ModuleWidthAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleWidthAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.ModuleWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// （0x1078、0x1097、0x10af）模组宽
        /// 解析模组宽
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="moduleWidth">模组宽</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseModuleWidth(PackageRequestReadData pack, out int moduleWidth)
        {
            // Width is decoded only when the packet passes the check for ModuleWidthOccupancy.
            // Otherwise 0 is reported together with false.
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleWidthOccupancy))
            {
                moduleWidth = 0;
                return false;
            }
            // ParseData yields the width as one integer built from the reply, with no range or
            // enum check. Unlike ParseModuleWidthAndHeight, no single byte is picked out here.
            ParseData(pack, out moduleWidth);
            return true;
        }

        /// <summary>
        /// （0x1078、0x1097、0x10af）模组宽
        /// 生成写模组宽数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="moduleWidth">模组宽</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetModuleWidth(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int moduleWidth, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // moduleWidth is not range-checked before packing. How a value too large for
            // ModuleWidthOccupancy bytes is stored is left to PatchDataWithoutUnLockCodes.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ModuleWidthOccupancy, moduleWidth);
            UInt16 addrH = (UInt16)(AddressMapping.ModuleWidthAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleWidthAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.ModuleWidthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region （0x10d8）扫描切换模式

        /// <summary>
        /// (0x10d8)扫描切换模式
        /// 生成写扫描切换模式数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="switchMode">扫描切换模式</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetScanSwitchMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int switchMode, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // switchMode is a plain int with no enum type or range check. It is packed into
            // SwitchModeOccupancy bytes, and that constant is also the packet length below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.SwitchModeOccupancy, switchMode);
            UInt16 addrH = (UInt16)(AddressMapping.SwitchModeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.SwitchModeAddr;
            // Like the other setters, this only builds the packet. Nothing is sent here, and
            // bBroadcast is forwarded for the packet to use.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.SwitchModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region （0x10ae）模组高
        /// <summary>
        /// （0x10ae）模组高
        /// 生成读模组高数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadModuleHeight(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The height register has its own address and occupancy. The Read builder and
            // ParseModuleHeight both use ModuleHeightOccupancy, so a reply is checked against the
            // length that was requested.
            UInt16 addrH = (UInt16)(AddressMapping.ModuleHeightAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleHeightAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.ModuleHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// （0x10ae）模组高
        /// 解析模组高
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="moduleHeight">模组高</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseModuleHeight(PackageRequestReadData pack, out int moduleHeight)
        {
            // Height is decoded only after the integrity check for ModuleHeightOccupancy passes.
            // Otherwise 0 is reported with false.
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleHeightOccupancy))
            {
                moduleHeight = 0;
                return false;
            }
            // The whole reply goes through ParseData to give the height as one integer, with no
            // range validation.
            ParseData(pack, out moduleHeight);
            return true;
        }

        /// <summary>
        /// （0x10ae）模组高
        /// 生成写模组高数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="moduleHeight">模组高</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetModuleHeight(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int moduleHeight, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // moduleHeight is packed into ModuleHeightOccupancy bytes without a range check, and
            // the same constant is declared as the write length below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ModuleHeightOccupancy, moduleHeight);
            UInt16 addrH = (UInt16)(AddressMapping.ModuleHeightAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleHeightAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.ModuleHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region （0x1078、0x10ae、0x10af）模组宽高

        /// <summary>
        /// （0x1078、0x10ae、0x10af）模组宽高
        /// 生成读模组宽高数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadModuleWidthAndHeigth(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This reads from the width register's address, not ModuleHeightAddr. The combined
            // occupancy lets one request cover both values, and ParseModuleWidthAndHeight then
            // splits them.
            UInt16 addrH = (UInt16)(AddressMapping.ModuleWidthAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleWidthAddr;
            // The length is ModuleWidthAndHeightOccupancy rather than ModuleWidthOccupancy. Its
            // Parse method must check against this combined constant.
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.ModuleWidthAndHeightOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// （0x1078、0x10ae、0x10af）模组宽高
        /// 解析模组宽高
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="moduleWidth">模组宽</param>
        /// <param name="moduleHeight">模组高</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseModuleWidthAndHeight(PackageRequestReadData pack, out int moduleWidth, out int moduleHeight)
        {
            // Both outputs are zeroed first, so the early return below leaves them at 0 without
            // assigning them in the failure branch.
            moduleWidth = 0;
            moduleHeight = 0;
            // The integrity check uses the combined occupancy, matching the length requested by
            // ReadModuleWidthAndHeigth.
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleWidthAndHeightOccupancy))
            {
                return false;
            }
            byte[] bytes;
            // ParseBytes hands back the raw reply bytes, because the two values are read as
            // separate bytes rather than as one combined integer.
            ParseBytes(pack, out bytes);
            // Width is the first reply byte, so it is limited to 0–255. For example, reply bytes
            // {0x20, 0x10} give a width of 32.
            moduleWidth = bytes[0];
            // Height is the second byte, 16 in the same example. Any further bytes within the
            // combined occupancy are not read.
            moduleHeight = bytes[1];
            return true;
        }
        #endregion

        #region (0x10ad）驱动芯片
        /// <summary>
        /// (0x10ad）驱动芯片
        /// 生成读驱动芯片数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDriverType(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds the read request for the single-value driver chip register. Its reply is
            // decoded by ParseDriverType into a ChipType.
            UInt16 addrH = (UInt16)(AddressMapping.DriverTypeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DriverTypeAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.DriverTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10ad）驱动芯片
        /// 解析驱动芯片
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="driverType">驱动芯片</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseDriverType(PackageRequestReadData pack, out ChipType driverType)
        {
            // The reply is decoded only after the packet passes the check for DriverTypeOccupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.DriverTypeOccupancy))
            {
                // Failure reports ChipType.Unknown. An undefined chip code below produces the same
                // value, so the bool is the only way to tell a bad packet from an unrecognised
                // code.
                driverType = ChipType.Unknown;
                return false;
            }
            int chipType;
            // ParseData gives the chip code as one integer from the reply bytes.
            ParseData(pack, out chipType);
            // The code goes to ChipTypeHelper.Parse as a decimal string, the same string form the
            // enum parsers in this file pass to Enum.Parse.
            ChipType chipTypeT = ChipTypeHelper.Parse(chipType.ToString());
            // The parsed chip is accepted only if ChipTypeHelper.IsDefined recognises its integer
            // value. Any other code yields Unknown with false.
            if (ChipTypeHelper.IsDefined((int)chipTypeT))
            {
                driverType = chipTypeT;
                return true;
            }
            else
            {
                driverType = ChipType.Unknown;
                return false;
            }
        }

        /// <summary>
        /// (0x10ad)驱动芯片
        /// 生成写驱动芯片数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="driverType">驱动芯片类型</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDriverType(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                ChipType driverType, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // The chip type is packed as its integer value into DriverTypeOccupancy bytes. Nothing
            // checks that it is a member ChipTypeHelper would accept.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DriverTypeOccupancy, (int)driverType);
            UInt16 addrH = (UInt16)(AddressMapping.DriverTypeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DriverTypeAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.DriverTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10ad)驱动芯片2Bytes：14位、15位等
        /// 生成读驱动芯片数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDriverType2Byte(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 2-byte variant uses its own address and occupancy constants. Its read, parse and
            // write must stay together and not be mixed with the ChipType methods above.
            UInt16 addrH = (UInt16)(AddressMapping.DriverTypeAddr2Byte >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DriverTypeAddr2Byte;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.DriverTypeOccupancy2Byte, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10ad)驱动芯片2Bytes： 14位、15位等
        /// 解析驱动芯片
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="chipType2Byte">驱动芯片</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseDriverType2Byte(PackageRequestReadData pack, out int chipType2Byte)
        {
            // The integrity check uses DriverTypeOccupancy2Byte, matching ReadDriverType2Byte
            // rather than ReadDriverType.
            if (!IsPackageIntegrated(pack, AddressMapping.DriverTypeOccupancy2Byte))
            {
                // Failure reports 0xFFFF, which is 65535. Callers should still check the bool,
                // since this number is only a marker set by this method.
                chipType2Byte = 0xFFFF;
                return false;
            }
            int chipType;
            // Unlike ParseDriverType, the integer is passed through as it is, with no check
            // against a set of known chip codes. Every reply that passes the integrity check
            // returns true.
            ParseData(pack, out chipType);
            chipType2Byte = chipType;
            return true;
        }

        /// <summary>
        /// (0x10ad)驱动芯片
        /// 生成写驱动芯片数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="driverType2Byte">驱动芯片类型</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDriverType2Byte(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int driverType2Byte, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // driverType2Byte is packed as a plain int into DriverTypeOccupancy2Byte bytes, with
            // no validation of the code.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DriverTypeOccupancy2Byte, driverType2Byte);
            UInt16 addrH = (UInt16)(AddressMapping.DriverTypeAddr2Byte >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DriverTypeAddr2Byte;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.DriverTypeOccupancy2Byte, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region （0x10aa）扫描方式

        /// <summary>
        /// (0x10aa)扫描方式
        /// 生成读扫描方式数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadScanMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests ScanModeOccupancy bytes from ScanModeAddr. ParseScanMode checks replies
            // against the same occupancy.
            UInt16 addrH = (UInt16)(AddressMapping.ScanModeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ScanModeAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.ScanModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10aa)扫描方式
        /// 解析扫描方式
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="scanMode">扫描方式</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseScanMode(PackageRequestReadData pack, out ScanType scanMode)
        {
            // Scan mode is decoded only once the packet passes the check for ScanModeOccupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.ScanModeOccupancy))
            {
                // The failure value is 0xFF cast to ScanType and may not be a named member. The
                // bool is the real result.
                scanMode = (ScanType)0xFF;
                return false;
            }
            int iScanMode;
            ParseData(pack, out iScanMode);
            // A numeric string always parses to some ScanType value when it fits the underlying
            // type. The IsDefined test right after is what filters out unknown modes.
            object o = Enum.Parse(typeof(ScanType), iScanMode.ToString());
            if (Enum.IsDefined(typeof(ScanType), o))
            {
                scanMode = (ScanType)o;
                return true;
            }
            else
            {
                // Undefined modes fall back to the same 0xFF value as a failed integrity check.
                scanMode = (ScanType)0xFF;
                return false;
            }
        }

        /// <summary>
        /// (0x10aa)扫描方式
        /// 生成写扫描方式数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="scanMode">扫描方式</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetScanMode(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                ScanType scanMode, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //扫描方式(Occupancy)
            byte[] data;
            // The scan mode is sent as its integer value. Any number cast to ScanType is packed
            // without checking that a member exists.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ScanModeOccupancy, (int)scanMode);
            UInt16 addrH = (UInt16)(AddressMapping.ScanModeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ScanModeAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.ScanModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region (0x10ac)信号极性
        /// <summary>
        /// (0x10ac)信号OE
        /// 生成读OE数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadOEPority(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests OEPorityOccupancy bytes from OEPorityAddr. These are the same constants
            // ParseOEPority and SetOEPority use.
            UInt16 addrH = (UInt16)(AddressMapping.OEPorityAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.OEPorityAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.OEPorityOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10ac)信号OE
        /// 解析OE
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="oEPority">OE信号极性</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseOEPority(PackageRequestReadData pack, out OEPolarityType oEPority)
        {
            // Polarity is decoded only after the packet passes the check for OEPorityOccupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.OEPorityOccupancy))
            {
                // Failure gives 0xFF cast to OEPolarityType, which is the same value an unknown
                // code produces below.
                oEPority = (OEPolarityType)0xFF;
                return false;
            }
            int num;
            ParseData(pack, out num);
            // Enum.Parse accepts any in-range number given as a string, so the IsDefined check is
            // what limits results to named polarities.
            object o = Enum.Parse(typeof(OEPolarityType), num.ToString());
            if (Enum.IsDefined(typeof(OEPolarityType), o))
            {
                oEPority = (OEPolarityType)o;
                return true;
            }
            else
            {
                // For example, a reply number matching no OEPolarityType member ends here with
                // 0xFF and false.
                oEPority = (OEPolarityType)0xFF;
                return false;
            }
        }

        /// <summary>
        /// (0x10ac)信号OE
        /// 生成写OE数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="oEPority">OE信号极性</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetOEPority(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                OEPolarityType oEPority, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // The polarity enum is written as its integer value into OEPorityOccupancy bytes.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.OEPorityOccupancy, (int)oEPority);
            UInt16 addrH = (UInt16)(AddressMapping.OEPorityAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.OEPorityAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.OEPorityOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region （0x10ab）译码方式

        /// <summary>
        /// (0x10ab)译码方式
        /// 生成读译码芯片数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDecodeType(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests DecodeTypeOccupancy bytes from DecodeTypeAddr, the constants
            // ParseDecodeType and SetDecodeType also use.
            UInt16 addrH = (UInt16)(AddressMapping.DecodeTypeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DecodeTypeAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.DecodeTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10ab)译码方式
        /// 解析译码芯片
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="decodeType">译码芯片</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseDecodeType(PackageRequestReadData pack, out DecodeType decodeType)
        {
            // Decode type is decoded only after the packet passes the check for
            // DecodeTypeOccupancy.
            if (!IsPackageIntegrated(pack, AddressMapping.DecodeTypeOccupancy))
            {
                // Failure gives 0xFF cast to DecodeType, which need not be a defined member.
                decodeType = (DecodeType)0xFF;
                return false;
            }
            int num;
            ParseData(pack, out num);
            // A numeric string parses to a DecodeType value even when no member matches it.
            // IsDefined decides whether the result is accepted.
            object o = Enum.Parse(typeof(DecodeType), num.ToString());
            if (Enum.IsDefined(typeof(DecodeType), o))
            {
                decodeType = (DecodeType)o;
                return true;
            }
            else
            {
                // Undefined codes report the same 0xFF value and false as an integrity failure.
                decodeType = (DecodeType)0xFF;
                return false;
            }
        }

        /// <summary>
        /// (0x10ab)译码方式
        /// 生成写译码芯片数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="decodeType">译码芯片</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDecodeType(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                DecodeType decodeType, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // The decode type is packed as its integer value. No member check is made before
            // sending.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.DecodeTypeOccupancy, (int)decodeType);
            UInt16 addrH = (UInt16)(AddressMapping.DecodeTypeAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DecodeTypeAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.DecodeTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region (0x10b9）模组内组数

        /// <summary>
        /// (0x10b9）模组内组数
        /// 生成读模组内组数数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadGroupNumInModule(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests GroupNumInModuleOccupancy bytes from GroupNumInModuleAddr.
            UInt16 addrH = (UInt16)(AddressMapping.GroupNumInModuleAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.GroupNumInModuleAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.GroupNumInModuleOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x10b9）模组内组数
        /// 解析模组内组数
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="groupNumInModule">模组内组数</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseGroupNumInModule(PackageRequestReadData pack, out int groupNumInModule)
        {
            // The group count is decoded only after the packet passes the check for
            // GroupNumInModuleOccupancy. Otherwise 0 is reported with false.
            if (!IsPackageIntegrated(pack, AddressMapping.GroupNumInModuleOccupancy))
            {
                groupNumInModule = 0;
                return false;
            }
            // ParseData returns the count as one integer. Any number is accepted, including 0, so
            // a success with 0 looks the same as the failure value apart from the bool.
            ParseData(pack, out groupNumInModule);
            return true;
        }

        /// <summary>
        /// (0x10b9）模组内组数
        /// 生成写模组内组数数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="groupNumInModule">模组内组数</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetGroupNumInModule(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int groupNumInModule, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // groupNumInModule is packed into GroupNumInModuleOccupancy bytes without a range
            // check.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.GroupNumInModuleOccupancy, groupNumInModule);
            UInt16 addrH = (UInt16)(AddressMapping.GroupNumInModuleAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.GroupNumInModuleAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.GroupNumInModuleOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region (0x1179)数据组顺序
        /// <summary>
        /// (0x1179)数据组顺序
        /// 生成读数据组顺序接收数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadDataGroupSequence(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests DataGroupSequenceOccupancy bytes. Each reply byte holds two sequence
            // entries, which ParseDataGroupSequence unpacks.
            UInt16 addrH = (UInt16)(AddressMapping.DataGroupSequenceAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DataGroupSequenceAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.DataGroupSequenceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x1179)数据组顺序
        /// 解析模组数据组顺序
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="dataGroupSequence">数据组顺序（每个元素为一个16进制位，范围0-F；每字节先低4位后高4位）</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseDataGroupSequence(PackageRequestReadData pack, out byte[] dataGroupSequence)
        {
            // The integrity check comes first because the loop below indexes pack.Data directly
            // for DataGroupSequenceOccupancy bytes.
            if (!IsPackageIntegrated(pack, AddressMapping.DataGroupSequenceOccupancy))
            {
                // On failure the out array is null, not empty, so callers must check the bool
                // before using it.
                dataGroupSequence = null;
                return false;
            }
            // Two entries per byte, so the result always has twice DataGroupSequenceOccupancy
            // elements. For example, an occupancy of 8 gives 16 entries.
            dataGroupSequence = new byte[AddressMapping.DataGroupSequenceOccupancy * 2];
            for (int i = 0; i < AddressMapping.DataGroupSequenceOccupancy; i++)
            {
                // The low nibble becomes the even-indexed entry. For example, byte 0xA3 gives
                // entry 2*i = 3.
                dataGroupSequence[2 * i] = (byte)(pack.Data[i] & 0x0F);
                // The high nibble becomes the odd-indexed entry, giving 0xA for the same byte.
                // Each entry is therefore in 0–0x0F.
                dataGroupSequence[(2 * i) + 1] = (byte)((pack.Data[i] >> 4) & 0x0F);
            }
            return true;
        }

        /// <summary>
        /// (0x1179)数据组顺序
        /// 生成写数据组顺序数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="dataGroupSequence">数据组顺序（每个元素为一个16进制位，范围0-F；每字节先低4位后高4位）</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetDataGroupSequence(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                byte[] dataGroupSequence, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A null sequence returns a null packet rather than throwing, so callers must handle a
            // null result before sending.
            if (dataGroupSequence == null)
            {
                return null;
            }
            // The payload always has DataGroupSequenceOccupancy bytes, whatever the input length.
            // Bytes that the loop does not fill stay 0.
            byte[] data = new byte[AddressMapping.DataGroupSequenceOccupancy];
            for (int iIndex = 0; iIndex < data.Length; iIndex++)
            {
                // Byte iIndex needs both entries 2*iIndex and 2*iIndex+1. For example, a 5-element
                // input fills bytes 0 and 1, then stops at iIndex 2 because 5 > 5 is false. The
                // fifth entry is dropped and the later bytes stay 0.
                if (dataGroupSequence.Length > 2 * iIndex + 1)
                {
                    // The even entry goes in the low nibble and the odd entry is shifted into the
                    // high nibble, the reverse of ParseDataGroupSequence. For example, {3, 0xA}
                    // packs to 0xA3. Entries above 0x0F are not masked, and the byte cast keeps
                    // only the low 8 bits of the sum.
                    data[iIndex] = (byte)(dataGroupSequence[2 * iIndex] + (dataGroupSequence[2 * iIndex + 1] << 4));
                }
                else
                {
                    // Stops at the first incomplete pair. Input longer than twice the occupancy is
                    // also not read past the last payload byte.
                    break;
                }
            }
            UInt16 addrH = (UInt16)(AddressMapping.DataGroupSequenceAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.DataGroupSequenceAddr;
            // The nibble-packed payload is sent with DataGroupSequenceOccupancy as its length,
            // matching the fixed size of the data array.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.DataGroupSequenceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region (0x1176）模组列数
        /// <summary>
        /// (0x1176）模组列数
        /// 生成读模组列数数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <returns>数据包</returns>
        public static PackageRequestReadData ReadModuelCols(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Requests ModuleColsOccupancy bytes from ModuleColsAddr. ParseModuelCols and
            // SetModuelCols share these constants.
            UInt16 addrH = (UInt16)(AddressMapping.ModuleColsAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleColsAddr;
            PackageRequestReadData pack = new PackageRequestReadData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, AddressMapping.ModuleColsOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// (0x1176）模组列数
        /// 解析模组列数
        /// </summary>
        /// <param name="pack">数据包</param>
        /// <param name="moduelCols">模组列数</param>
        /// <returns>true 解析成功 false 解析失败</returns>
        public static bool ParseModuelCols(PackageRequestReadData pack, out int moduelCols)
        {
            // The column count is decoded only after the packet passes the check for
            // ModuleColsOccupancy. Otherwise 0 is reported with false.
            if (!IsPackageIntegrated(pack, AddressMapping.ModuleColsOccupancy))
            {
                moduelCols = 0;
                return false;
            }
            // ParseData gives the column count as one integer, with no range check.
            ParseData(pack, out moduelCols);
            return true;
        }

        /// <summary>
        /// (0x1176）模组列数
        /// 生成写模组列数数据包
        /// </summary>
        /// <param name="addr">扫描驱动板地址</param>
        /// <param name="moduleCols">模组列数</param>
        /// <returns>数据包</returns>
        public static PackageRequestWriteData SetModuelCols(string portName, byte addr, byte portAddr, UInt16 scanBoardAddr, int timeout, string tag, bool bBroadcast,
                                                                int moduleCols, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler recvReplyEvent)
        {
            //数据(Occupancy)
            byte[] data;
            // moduleCols is packed into ModuleColsOccupancy bytes without validation. The same
            // constant is declared as the packet length below.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.ModuleColsOccupancy, moduleCols);
            UInt16 addrH = (UInt16)(AddressMapping.ModuleColsAddr >> 16);
            UInt16 addrL = (UInt16)AddressMapping.ModuleColsAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, TGProtocolParser.ComputerAddr, addr, 1,
                   portAddr, scanBoardAddr, addrH, addrL, 0, timeout, tag, bBroadcast, data, AddressMapping.ModuleColsOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion
    }
}
