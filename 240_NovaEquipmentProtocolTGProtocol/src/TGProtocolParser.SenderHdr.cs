/*
 * Builds request packets that read and write sender-card registers, and decodes the replies to
 * those reads. Each Read method and each Set method splits a register address from AddressMapping
 * into a high and a low 16-bit half. Read methods then return a PackageRequestReadData with the
 * expected byte count, and Set methods return a PackageRequestWriteData that also carries a
 * payload. Nothing is sent here: the packets go back to the caller, and each Parse method takes a
 * read packet and inspects pack.Data only after IsPackageIntegrated accepts it for the same
 * occupancy. The methods share no mutable state; they use only AddressMapping constants and
 * ComputerAddr.
 */
using System;


using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;


namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// TG协议解析器
    /// </summary>
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 泰坦 解析发送卡工作模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="opticalWorkMode"></param>
        /// <returns></returns>
        public static bool ParseSender_OpticalWorkMode(PackageRequestReadData pack, out OpticalWorkMode opticalWorkMode)
        {
            // The out value gets its fallback first, so a caller that ignores the return value
            // still sees NotSupopticalWorkMode when the packet is rejected or the byte is not
            // recognised.
            opticalWorkMode = OpticalWorkMode.NotSupopticalWorkMode;
            // The occupancy passed here is the same length that SetSender_OpticalWorkMode writes,
            // so integrity is judged against the register's full width.
            if (!IsPackageIntegrated(pack, AddressMapping.OpticalWorkModeOccupancy))
            {
                return false;
            }
            else
            {
                // Only the upper four bits of the first byte decide the mode, and the lower four
                // are masked off. For example, 0x5A & 0xF0 gives 0x50, which maps to UTP, and 0x07
                // & 0xF0 gives 0, which maps to Fiber.
                if ((pack.Data[0] & 0xF0) == 0)
                {opticalWorkMode = OpticalWorkMode.Fiber;}
                else if ((pack.Data[0] & 0xF0) == 0x50)
                {opticalWorkMode = OpticalWorkMode.UTP;}
                // True here means that the packet was accepted, not that the mode was recognised.
                // An upper nibble such as 0x20 matches neither branch, so the method returns true
                // while the mode is still NotSupopticalWorkMode.
                return true;
            }
            
        }

        /// <summary>
        /// 泰坦 设置发送卡工作模式
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="opticalWorkMode">工作模式</param>
        /// <param name="beginRequestEvent">并发请求开始事件</param>
        /// <param name="recvReplyEvent">并发请求结束事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_OpticalWorkMode(string portName, byte addr,
                                                                  int timeout,
                                                                  string tag,
                                                                  bool bBroadcast,
                                                                  OpticalWorkMode opticalWorkMode,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The right shift keeps bits 16–31 of the register address, and the ushort cast on the
            // next line keeps bits 0–15. For example, 0x00A10005 splits into H = 0x00A1 and L =
            // 0x0005.
            ushort uAreaAddressH = (ushort)(AddressMapping.OpticalWorkModeAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.OpticalWorkModeAddr;
            byte[] data;
            // The enum's integer value and the register occupancy go to
            // PatchDataWithoutUnLockCodes, which supplies the data array for the write. The parser
            // above tests only the upper nibble of byte 0, so the written value and the decoded
            // value must agree on that nibble.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.OpticalWorkModeOccupancy, (int)opticalWorkMode);
            // The packet carries the port, ComputerAddr, the card address addr, the split register
            // address, the timeout, the tag, the broadcast flag, the payload, its length and the
            // two callbacks, and is returned to the caller unsent.
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.OpticalWorkModeOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取发送卡HDR状态
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_HDRState(string portName, byte addr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This reads from the same address as ReadSender_HDRInfo but asks for only
            // HDREnableInfoOccupancy bytes. The reply must therefore be parsed with
            // ParseSender_HDRState, whose integrity check uses that shorter length.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDRInfoAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDRInfoAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.HDREnableInfoOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Decodes the reply to ReadSender_HDRState and hands back the raw bytes without
        /// interpreting them. It returns false only when the packet fails the integrity check for
        /// HDREnableInfoOccupancy.
        /// </summary>
        public static bool ParseSender_HDRState(PackageRequestReadData pack, out byte[] HDRinfo)
        {
            // A null out value signals a rejected packet, so callers should test the return value
            // before using HDRinfo.
            HDRinfo = null;
            if (!IsPackageIntegrated(pack, AddressMapping.HDREnableInfoOccupancy))
            {
                return false;
            }
            else
            {
                // The out array is the packet's own Data array, not a copy, so changing HDRinfo
                // also changes pack.Data.
                HDRinfo = pack.Data;
                return true;
            }

        }
        #region 16通道新增

        /// <summary>
        /// 读出HDR信息
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识</param>
        /// <param name="beginRequestEvent">并发请求开始事件</param>
        /// <param name="recvReplyEvent">并发请求结束事件</param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_HDRInfo(string portName, byte addr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This uses the same HDRInfoAddr as ReadSender_HDRState, SetSender_HDRState and
            // SetSender_SetHDRType, but reads the longer HDRInfoOccupancy span.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDRInfoAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDRInfoAddr;
            // Pair this packet with ParseSender_HDRInfoSpace. Its integrity check expects
            // HDRInfoOccupancy bytes, so a reply built from the shorter HDR state read would not
            // match.
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.HDRInfoOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析发送卡回HDRInfo 信息
        /// </summary>
        /// <param name="pack">回读数据包</param>
        /// <param name="HDRinfo">HDR信息</param>
        /// <returns></returns>
        public static bool ParseSender_HDRInfoSpace(PackageRequestReadData pack, out byte[] HDRinfo)
        {
            // HDRinfo stays null when the check fails, matching the convention of
            // ParseSender_HDRState.
            HDRinfo = null;
            // The check length here is HDRInfoOccupancy. This is the only thing that sets this
            // parser apart from ParseSender_HDRState.
            if (!IsPackageIntegrated(pack, AddressMapping.HDRInfoOccupancy))
            {
                return false;
            }
            else
            {
                // As in ParseSender_HDRState, the packet's array is returned by reference, not
                // copied.
                HDRinfo = pack.Data;
                return true;
            }
        }

        /// <summary>
        /// 设置发送卡HDR使能
        /// </summary>
        /// <param name="portName">端口号</param>
        /// <param name="addr">地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="enableHDRState">使能设置发送卡的HDR功能</param>
        /// <param name="beginRequestEvent">并发请求开始事件</param>
        /// <param name="recvReplyEvent">并发请求结束事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_HDRState(string portName, byte addr,
                                                                  int timeout,
                                                                  string tag,
                                                                  bool bBroadcast,
                                                                  bool enableHDRState,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The enable flag is written at HDRInfoAddr, the start of the HDR info block that
            // ReadSender_HDRInfo reads.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDRInfoAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDRInfoAddr;
            // The buffer is zero-initialised at HDREnableInfoOccupancy bytes. Only byte 0 is set
            // below, so any further bytes in the write are zero.
            byte[] data = new byte[AddressMapping.HDREnableInfoOccupancy];
            if (enableHDRState)
            {
                // When enabling, the code writes 0x58 into byte 0.
                data[0] = 0x58;
            }
            else
            {
                // When disabling, the code writes 0x00 into byte 0. SetSender_SetHDRType writes
                // the same address and length, so whichever of the two packets is sent last
                // decides the stored value.
                data[0] = 0x00;
            }
            // The length passed is HDREnableInfoOccupancy, the same as the buffer size, so the
            // write covers exactly the bytes that ReadSender_HDRState reads back.
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.HDREnableInfoOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }


        #endregion

        /// <summary>
        /// Builds a read of the HDR10MinLum register with HDR10MinLumOccupancy bytes, to be decoded
        /// by ParseSender_HDR10MinLum.
        /// </summary>
        public static PackageRequestReadData ReadSender_HDR10MinLum(string portName, byte addr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)

        {
            // Here the AddressMapping member HDR10MinLum serves directly as the address. There is
            // no separate Addr constant for this register.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDR10MinLum >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDR10MinLum;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.HDR10MinLumOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Returns the register value as an int, or 0 with false when the packet fails the
        /// integrity check.
        /// </summary>
        public static bool ParseSender_HDR10MinLum(PackageRequestReadData pack, out int HDR10MinLum)
        {
            HDR10MinLum = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.HDR10MinLumOccupancy))
            {
                return false;
            }
            else
            {
                // Only byte 0 is read and widened to int, so the result is always in the range
                // 0–255, whatever the occupancy. A reply of 0x0C yields 12.
                HDR10MinLum = pack.Data[0];
                return true;
            }
        }

        /// <summary>
        /// Write counterpart of ParseSender_HDR10MinLum. The byte parameter limits the value to
        /// 0–255, which is the same range that the parser reads back.
        /// </summary>
        public static PackageRequestWriteData SetSender_HDR10MinLum(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte HDR10MinLum,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)

        {
            ushort uAreaAddressH = (ushort)(AddressMapping.HDR10MinLum >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDR10MinLum;
            // The buffer is zero-initialised at the register's occupancy, and the given value goes
            // into byte 0. Any further bytes are sent as zero.
            byte[] data = new byte[AddressMapping.HDR10MinLumOccupancy];
            data[0] = HDR10MinLum;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.HDR10MinLumOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #region HDR新增

        /// <summary>
        /// 设置发送卡屏幕最高灰阶
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="data"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_ScreenPeakLight(string portName, byte addr,
                                                              int timeout, string tag, bool bBroadcast, byte[] data,
                                                              BeginPackageRequestEventHandler beginRequestEvent,
                                                              CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The peak-light register uses the same high/low address split as the other writes.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDRScreenPeakLightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDRScreenPeakLightAddr;
            // The caller's array is placed in the packet as given, with
            // HDRScreenPeakLightOccupancy as its length. Its layout and size are the caller's to
            // match, because this method builds no payload of its own.
            PackageRequestWriteData pack = new PackageRequestWriteData(
                portName, ComputerAddr, addr, 0, 0, 0,
                uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                data, AddressMapping.HDRScreenPeakLightOccupancy,
                beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 设置发送卡环境亮度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="HDRAmbientLight"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_AmbientLight(string portName, byte addr,
                                                                   int timeout, string tag, bool bBroadcast, byte HDRAmbientLight,
                                                                   BeginPackageRequestEventHandler beginRequestEvent,
                                                                   CompletePackageRequestEventHandler recvReplyEvent)

        {
            // The ambient-light register is written here only. This part has no matching read or
            // parse method.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDRAmbientLightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDRAmbientLightAddr;
            // A zero-filled buffer of HDRAmbientLightOccupancy bytes holds the single level in
            // byte 0, so a wider register receives zeros after it.
            byte[] data = new byte[AddressMapping.HDRAmbientLightOccupancy];
            data[0] = HDRAmbientLight;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.HDRAmbientLightOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 设置发送卡Hlg模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="hLGModel"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_HLGModel(string portName, byte addr,
                                                          int timeout, string tag, bool bBroadcast,
                                                          HLGModel hLGModel,
                                                          BeginPackageRequestEventHandler beginRequestEvent,
                                                          CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The payload is built before the address split. The order does not matter, because
            // the two steps share no values.
            byte[] buf;
            // The HLG model's enum integer is packed into HLGModelOccupancy bytes, which is the
            // same length that ParseHLGModel checks when decoding the read.
            PatchDataWithoutUnLockCodes(out buf, AddressMapping.HLGModelOccupancy, (int)hLGModel);
            // ReadSender_HLGModel uses the same HLGModelAddr, so a read after this write returns
            // the stored model.
            ushort uAreaAddressH = (ushort)(AddressMapping.HLGModelAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HLGModelAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   buf, AddressMapping.HLGModelOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Decodes the reply to ReadSender_HLGModel. It returns true only when the integrity check
        /// passes and the number read is a defined HLGModel member.
        /// </summary>
        public static bool ParseHLGModel(PackageRequestReadData pack, out HLGModel hLGModel)
        {
            // NotSupportHLGModel is the result on both failure paths: a rejected packet and an
            // undefined value.
            hLGModel = HLGModel.NotSupportHLGModel;

            if (!IsPackageIntegrated(pack, AddressMapping.HLGModelOccupancy))
            {
                return false;
            }
            else
            {


                int temp = 0;
                // ParseData turns the packet's bytes into the integer that is then matched against
                // the HLGModel values.
                ParseData(pack, out temp);
                // Enum.Parse accepts any numeric string and returns that number as an HLGModel
                // even when no member has it. The membership test on the next line is therefore
                // what actually filters the value.
                object enu = Enum.Parse(typeof(HLGModel), temp.ToString());
                // For example, if ParseData yields 7 and HLGModel defines no member with value 7,
                // this test fails and the method returns false.
                if (Enum.IsDefined(typeof(HLGModel), enu))
                {
                    hLGModel = (HLGModel)enu;
                    return true;
                }
                // Unlike most parsers here, this one returns false for an accepted packet when its
                // value is unknown, and hLGModel keeps NotSupportHLGModel.
                return false;
            }
        }

        /// <summary>
        /// 发送卡Hlg模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_HLGModel(string portName, byte addr, int timeout, string tag,
                                                                   BeginPackageRequestEventHandler beginRequestEvent,
                                                                   CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort uAreaAddressH = (ushort)(AddressMapping.HLGModelAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HLGModelAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.HLGModelOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        /// <summary>
        /// Writes a caller-built payload to the gray depth and bit register. The length sent is
        /// fixed at Sender_GrayDepthAndBitOccupancy, whatever the array size.
        /// </summary>
        public static PackageRequestWriteData SetSender_GrayDepthAndBit(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] data,
                                                                  BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is split into high and low halves the same way as for every other
            // register in this class.
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_GrayDepthAndBitAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_GrayDepthAndBitAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.Sender_GrayDepthAndBitOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 设置发送卡HDR类型
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="hDRType"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_SetHDRType(string portName, byte addr,
                                                                   int timeout, string tag, bool bBroadcast, HDRType hDRType,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The HDR type goes to HDRInfoAddr with HDREnableInfoOccupancy bytes, the same target
            // as SetSender_HDRState. Sending both packets overwrites one value with the other.
            ushort uAreaAddressH = (ushort)(AddressMapping.HDRInfoAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.HDRInfoAddr;
            byte[] buf;
            // PatchDataWithoutUnLockCodes builds the payload from the enum's integer, where
            // SetSender_HDRState uses the fixed bytes 0x58 or 0x00.
            PatchDataWithoutUnLockCodes(out buf, AddressMapping.HDREnableInfoOccupancy, (int)hDRType);
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   buf, AddressMapping.HDREnableInfoOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 查询是否支持备用的测试接口
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_IsSupportBackUpTestMode(string portName, byte addr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)

        {
            // Builds a read of the backup test mode support flag. The reply is decoded by
            // ParseSender_IsSupportBackUpTestMode.
            ushort uAreaAddressH = (ushort)(AddressMapping.IsSupportBackUpTestModeAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.IsSupportBackUpTestModeAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.IsSupportBackUpTestModeOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// The return value tells whether the packet was accepted. The support flag itself is in
        /// isSupport.
        /// </summary>
        public static bool ParseSender_IsSupportBackUpTestMode(PackageRequestReadData pack, out bool isSupport)
        {
            // isSupport defaults to false, so a rejected packet and an unsupported card look the
            // same in the out value.
            isSupport = false;
            if (!IsPackageIntegrated(pack, AddressMapping.IsSupportBackUpTestModeOccupancy))
            {
                return false;
            }
            else
            {
                // Only the exact byte 0x01 counts as support. Any other value, 0xFF for example,
                // leaves isSupport false.
                if (pack.Data[0] == 0x01)
                {
                    isSupport = true;
                }
                // True is returned for every accepted packet, whatever the flag byte holds.
                return true;
            }
        }

        /// <summary>
        /// 备用的测试模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="backUpTestMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_BackUpTestMode(string portName, byte addr,
                                                                   int timeout, string tag, bool bBroadcast, bool backUpTestMode,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The backup test mode is set at BackUpTestModeAddr, a different address from the
            // support flag read at IsSupportBackUpTestModeAddr.
            ushort uAreaAddressH = (ushort)(AddressMapping.BackUpTestModeAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.BackUpTestModeAddr;
            // The zero-filled buffer has BackUpTestModeOccupancy bytes. Byte 0 gets 1 or 0, and
            // any further bytes stay zero.
            byte[] data = new byte[AddressMapping.BackUpTestModeOccupancy];
            if (backUpTestMode)
            {
                // The on and off bytes 0x1 and 0x0 match the 0x01 test that the support parser
                // applies to its own register.
                data[0] = 0x1;
            }
            else
            {
                data[0] = 0x0;
            }
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.BackUpTestModeOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 查询异形屏的标志信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_ComplexCfgScreenFlagSpace(string portName, byte addr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)

        {
            // Builds a read of the flag register at ComplexCfgScreenFlagAddr.
            // SetSender_ComplexCfgScreenFlagSpace writes the same address and length.
            ushort uAreaAddressH = (ushort)(AddressMapping.ComplexCfgScreenFlagAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.ComplexCfgScreenFlagAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.ComplexCfgScreenFlagOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Returns false only for a packet that fails the integrity check. Otherwise the flag is
        /// decoded from byte 0.
        /// </summary>
        public static bool ParseSender_ComplexCfgScreenFlagSpace(PackageRequestReadData pack, out bool IsComplexCfgScreen)
        {
            IsComplexCfgScreen = false;
            if (!IsPackageIntegrated(pack, AddressMapping.ComplexCfgScreenFlagOccupancy))
            {
                return false;
            }
            else
            {
                // Only 0x01 sets the flag. This matches the single value that
                // SetSender_ComplexCfgScreenFlagSpace writes for true.
                if (pack.Data[0] == 0x01)
                {
                    IsComplexCfgScreen = true;
                }
                // Any other first byte is accepted and read as false.
                return true;
            }
        }


        /// <summary>
        /// 设置异形屏的标志信息
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="IsComplexCfgScreen"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_ComplexCfgScreenFlagSpace(string portName, byte addr,
                                                                   int timeout, string tag, bool bBroadcast, bool IsComplexCfgScreen,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address and length are the same ones the read and parse methods above use, so a
            // later read returns the flag written here.
            ushort uAreaAddressH = (ushort)(AddressMapping.ComplexCfgScreenFlagAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.ComplexCfgScreenFlagAddr;
            // A new byte array starts at zero, so the false case needs no explicit assignment.
            byte[] data = new byte[AddressMapping.ComplexCfgScreenFlagOccupancy];
            // Only the true case writes a byte, namely 0x01 into byte 0. The false case sends all
            // zeros.
            if (IsComplexCfgScreen)
            {
                data[0] = 0x01;
            }
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.ComplexCfgScreenFlagOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }



        /// <summary>
        /// Builds a read of the Sender_AuthorizeTimeOccupancy bytes at Sender_AuthorizeTimeAddr.
        /// The bytes are returned uninterpreted by ParseSender_AuthorizeTime.
        /// </summary>
        public static PackageRequestReadData ReadSender_AuthorizeTime(string portName, byte addr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_AuthorizeTimeAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_AuthorizeTimeAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.Sender_AuthorizeTimeOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// On success the out array holds exactly Sender_AuthorizeTimeOccupancy bytes. On failure
        /// it is null.
        /// </summary>
        public static bool ParseSender_AuthorizeTime(PackageRequestReadData pack, out byte[] authorizeTimeBytes)
        {
            authorizeTimeBytes = null;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_AuthorizeTimeOccupancy))
            {
                return false;
            }
            else
            {
                // A fresh array is allocated, so the result does not share storage with pack.Data,
                // unlike ParseSender_HDRState.
                authorizeTimeBytes = new byte[AddressMapping.Sender_AuthorizeTimeOccupancy];
                // Only the first Sender_AuthorizeTimeOccupancy bytes are copied, so any extra
                // bytes in pack.Data are dropped.
                Array.Copy(pack.Data, authorizeTimeBytes, AddressMapping.Sender_AuthorizeTimeOccupancy);
                return true;
            }
        }

        /// <summary>
        /// The caller's authorizeTimeBytes go into the packet unchanged, with
        /// Sender_AuthorizeTimeOccupancy as the length, so the caller must supply bytes in the
        /// register's layout.
        /// </summary>
        public static PackageRequestWriteData SetSender_AuthorizeTime(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] authorizeTimeBytes,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_AuthorizeTimeAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_AuthorizeTimeAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   authorizeTimeBytes, AddressMapping.Sender_AuthorizeTimeOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// Builds a read of the Sender_AuthorizePasswardOccupancy bytes at
        /// Sender_AuthorizePasswardAddr, decoded by ParseSender_AuthorizePassward.
        /// </summary>
        public static PackageRequestReadData ReadSender_AuthorizePassward(string portName, byte addr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_AuthorizePasswardAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_AuthorizePasswardAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.Sender_AuthorizePasswardOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// Returns a copy of the reply bytes on success, or null and false when the packet is
        /// rejected.
        /// </summary>
        public static bool ParseSender_AuthorizePassward(PackageRequestReadData pack, out byte[] passward)
        {
            passward = null;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_AuthorizePasswardOccupancy))
            {
                return false;
            }
            else
            {
                // Clone makes a new array as long as pack.Data, so the result follows the packet's
                // length and does not share storage with it.
                passward = (byte[])pack.Data.Clone();
                return true;
            }
        }

        /// <summary>
        /// The caller's Passward array is sent as given, with Sender_AuthorizePasswardOccupancy as
        /// its length. This is the same length the read requests.
        /// </summary>
        public static PackageRequestWriteData SetSender_AuthorizePassward(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte[] Passward,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_AuthorizePasswardAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_AuthorizePasswardAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   Passward, AddressMapping.Sender_AuthorizePasswardOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取点亮使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_EnableProgramBright(string portName, byte addr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds a read of the enable byte at Sender_EnableProgramBrightAddr. Both
            // SetSender_EnableProgramBright overloads write this address.
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_EnableProgramBrightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_EnableProgramBrightAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.Sender_EnableProgramBrightOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析点亮使能
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        public static bool ParseSender_EnableProgramBright(PackageRequestReadData pack, out bool isEnable)
        {
            // isEnable is false unless the packet passes the integrity check and holds the enable
            // byte.
            isEnable = false;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EnableProgramBrightOccupancy))
            {
                return false;
            }
            else
            {
                // Only 0x5B reads as enabled. The 0xFF that the bool setter writes for off, and
                // any other value, read as disabled.
                if (pack.Data[0] == 0x5B)
                {
                    isEnable = true;
                }
                return true;
            }
        }

        /// <summary>
        /// 设置点亮使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EnableProgramBright(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isEnable,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is sized to the register's occupancy and zero-filled. Only byte 0 is set.
            byte[] data = new byte[AddressMapping.Sender_EnableProgramBrightOccupancy];
            // 0x5B means on and 0xFF means off. The parser above tests only for 0x5B, so every
            // other stored value reads back as off.
            data[0] = (byte)(isEnable ? 0x5B : 0xFF);
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_EnableProgramBrightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_EnableProgramBrightAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.Sender_EnableProgramBrightOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 设置点亮使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="data"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EnableProgramBright(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte data,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This overload writes any raw byte, not just the two values the bool overload uses.
            // ParseSender_EnableProgramBright reports true only when that byte is 0x5B.
            byte[] data1 = new byte[AddressMapping.Sender_EnableProgramBrightOccupancy];
            // The raw byte goes into byte 0, and any further bytes of the occupancy stay zero.
            data1[0] = data;
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_EnableProgramBrightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_EnableProgramBrightAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data1, AddressMapping.Sender_EnableProgramBrightOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 查询亮度分段数
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_HWProBrightSegemntCnt(string portName, byte addr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds a read of the brightness segment count at Sender_BrightSegemntCntAddr. The
            // reply is decoded and capped by ParseSender_HWProBrightSegemntCnt.
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_BrightSegemntCntAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_BrightSegemntCntAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.Sender_BrightSegemntCntOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析DV4的亮度分段数
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="segementCnt"></param>
        /// <returns></returns>
        public static bool ParseSender_HWProBrightSegemntCnt(PackageRequestReadData pack, out int segementCnt)
        {
            // The count stays 0 when the packet is rejected, and also when the first byte is 0xFF.
            segementCnt = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_BrightSegemntCntOccupancy))
            {
                return false;
            }
            else
            {
                // A first byte of 0xFF is accepted without parsing, so the method returns true
                // with a count of 0.
                if (pack.Data[0] == 0xFF)
                {
                    return true;
                }
                // ParseData turns the packet's bytes into the integer count. This path is reached
                // only when the first byte is not 0xFF.
                ParseData(pack, out segementCnt);
                // The count is capped at Sender_BrightSegemntMaxCnt but has no lower bound. For
                // example, if 20 is parsed and the maximum is 16, the result is 16, while 3 stays
                // 3.
                segementCnt = Math.Min(segementCnt, AddressMapping.Sender_BrightSegemntMaxCnt);
                return true;
            }
        }

        /// <summary>
        /// 设置DV4的亮度分段数
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="segementCnt"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_HWProBrightSegemntCnt(string portName, byte addr, int timeout, string tag, bool bBroadcast, int segementCnt,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The variable name is only a local name. It holds the segment-count payload.
            byte[] name = null;
            // The count is written as given. The cap that the parser applies to reads is not
            // applied here.
            PatchDataWithoutUnLockCodes(out name, AddressMapping.Sender_BrightSegemntCntOccupancy, segementCnt);
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_BrightSegemntCntAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_BrightSegemntCntAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   name, AddressMapping.Sender_BrightSegemntCntOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取发送卡是否使用分段亮度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_EnablePartBrightOfHWPro(string portName, byte addr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Builds a read of the enable byte at Sender_EnablePartOfBrightAddr.
            // SetSender_EnablePartBrightOfHWPro writes this address with the same length.
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_EnablePartOfBrightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_EnablePartOfBrightAddr;
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.Sender_EnablePartOfBrightOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析发送卡是否使用分段亮度
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isEnable"></param>
        /// <returns></returns>
        public static bool ParseSender_EnablePartBrightOfHWPro(PackageRequestReadData pack, out bool isEnable)
        {
            // isEnable defaults to false, so a rejected packet reads the same as a disabled
            // setting in the out value.
            isEnable = false;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_EnablePartOfBrightOccupancy))
            {
                return false;
            }
            else
            {
                // As with the program-bright flag, only 0x5B means enabled, and every other value,
                // 0xFF included, is read as off.
                if (pack.Data[0] == 0x5B)
                {
                    isEnable = true;
                }
                return true;
            }
        }

        /// <summary>
        /// 设置发送卡是否使用分段亮度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="isEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EnablePartBrightOfHWPro(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool isEnable,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is zero-filled at Sender_EnablePartOfBrightOccupancy bytes, and only byte
            // 0 carries the setting.
            byte[] data = new byte[AddressMapping.Sender_EnablePartOfBrightOccupancy];
            // The on and off bytes are 0x5B and 0xFF, the same pair used by
            // SetSender_EnableProgramBright, and ParseSender_EnablePartBrightOfHWPro recognises
            // the 0x5B.
            data[0] = (byte)(isEnable ? 0x5B : 0xFF);
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_EnablePartOfBrightAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_EnablePartOfBrightAddr;
            PackageRequestWriteData pack = new PackageRequestWriteData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, bBroadcast,
                   data, AddressMapping.Sender_EnablePartOfBrightOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 读取发送卡是否使用DV4 Gamma
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_EnableGammaOfHWPro(string portName, byte addr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The address is split into the same high and low halves as for every other register
            // in this class.
            ushort uAreaAddressH = (ushort)(AddressMapping.Sender_EnableGammaAddr >> 16);
            ushort uAreaAddressL = (ushort)AddressMapping.Sender_EnableGammaAddr;
            // The read requests Sender_EnableGammaOccupancy bytes from Sender_EnableGammaAddr and
            // goes back to the caller unsent, like the other Read methods.
            PackageRequestReadData pack = new PackageRequestReadData(
                   portName, ComputerAddr, addr, 0, 0, 0,
                   uAreaAddressH, uAreaAddressL, 0, timeout, tag, AddressMapping.Sender_EnableGammaOccupancy,
                   beginRequestEvent, recvReplyEvent);
            return pack;
        }
    }
}
