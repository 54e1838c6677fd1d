/*
 * Builds request packages that read or write brightness, gamma, gray-bit, display-mode,
 * screen-drive-type, correction-mode and clock-ratio registers on a control card, and decodes the
 * matching read replies. Each builder splits a 32-bit register address from AddressMapping into
 * high and low 16-bit halves and passes it, with the register's byte count, to a
 * PackageRequestReadData or PackageRequestWriteData constructor. Nothing is sent here; the caller
 * gets the package back. A read package built here is later handed to the matching Parse method,
 * which checks the reply length first and then decodes it. Most setters turn an integer into bytes
 * through PatchDataWithoutUnLockCodes.
 */
using Nova.IO;
using Nova.Message;
using System.IO.Ports;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;


namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// 特高灰度控制卡协议解析类
    /// </summary>
    public partial class TGProtocolParser
    {
        #region//十六开八点错误检测开启
        /// <summary>
        /// 设置十六开八点错误检测开启
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <param name="bBroadcast">是否广播通讯</param>
        /// <param name="data">数据</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestWriteData Set16259EnSwipErrorPoint(string portName, byte addr,
                                                                        byte portAddr, ushort scanBoardAddr,
                                                                        int timeout, string tag,
                                                                        bool bBroadcast, byte[] data,
                                                                        BeginPackageRequestEventHandler beginRequestEvent,
                                                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The register address is split for the constructor. The right shift keeps the upper
            // 16 bits, and the plain ushort cast on the next line keeps only the lower 16 bits.
            // For an address of 0x00012345 this gives addrH 0x0001 and addrL 0x2345.
            ushort addrH = (ushort)(AddressMapping.ErrorPoint16259Addr >> 16);
            ushort addrL = (ushort)(AddressMapping.ErrorPoint16259Addr);

            // The caller's byte array is passed through unchanged, with ErrorPoint16259Occupancy
            // as the declared length. Unlike the setters below, no integer is encoded here, so the
            // caller must already supply the bytes in the register's layout. The 1 after addr and
            // the 0x00 after addrL are the same fixed values that most builders in this class
            // pass.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , data, AddressMapping.ErrorPoint16259Occupancy
                    , beginRequestEvent, recvReplyEvent);

            // The package is only built here. The begin and reply handlers travel with it to
            // whatever code sends it.
            return pack;
        }
        #endregion

        #region//设置Gamma值

        /// <summary>
        /// 读Gamma值
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadGamma(string portName, byte addr,
                                                       byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                        BeginPackageRequestEventHandler beginRequestEvent,
                                                        CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This uses the same high/low split of a 32-bit address as every builder in this
            // class, here applied to GammaAddr.
            ushort addrH = (ushort)(AddressMapping.GammaAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GammaAddr);

            // A read request carries no payload. GammaOccupancy sets the number of bytes
            // requested, and ParseGamma checks the reply against that same count, so the two must
            // stay equal.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.GammaOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析Gamma值
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="gamma">Gamma值</param>
        public static bool ParseGamma(PackageRequestReadData pack, out int gamma)
        {
            // If the reply does not pass IsPackageIntegrated for GammaOccupancy bytes, the method
            // returns false and gamma is 0. A stored gamma of 0 also comes back as 0, so callers
            // must look at the return value to tell the two apart.
            if (!IsPackageIntegrated(pack, AddressMapping.GammaOccupancy))
            {
                gamma = 0;
                return false;
            }

            // ParseData decodes the reply bytes into the integer. The byte order and width are
            // decided inside ParseData, not here.
            ParseData(pack, out gamma);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置Gamma值
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="gamma">Gamma值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetGamma(string portName, byte addr,
                                                       byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                       bool bBroadcast, int gamma,
                                                       BeginPackageRequestEventHandler beginRequestEvent,
                                                       CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] gammaBuff;
            // PatchDataWithoutUnLockCodes creates gammaBuff and fills it from the integer using
            // GammaOccupancy as the size. Writing with the same length that ReadGamma requests
            // means a value written here is read back in the same byte span.
            PatchDataWithoutUnLockCodes(out gammaBuff, AddressMapping.GammaOccupancy, gamma);
            // The address is split the same way as in ReadGamma, so the read and the write target
            // the same register.
            ushort addrH = (ushort)(AddressMapping.GammaAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GammaAddr);

            // The write uses the same fixed fields as ReadGamma, plus bBroadcast and the encoded
            // buffer. Its declared length, GammaOccupancy, matches the buffer built above.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , gammaBuff, AddressMapping.GammaOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region//发送端校正模块通讯连接模式开关
        /// <summary>
        /// 设置发送端校正模块通讯连接模式开关
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="isOpen">正常开启为true,正常关闭为false</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSenderConrectionMode(string portName, byte addr,
                                                                int timeout, string tag,
                                                              bool isOpen,
                                                              bool bBroadcast,
                                                              BeginPackageRequestEventHandler beginRequestEvent = null,
                                                              CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // The payload is a single byte. SenderCorrectionModeOccupancy is passed separately as
            // the length, so the two have to agree for the write to describe its buffer correctly.
            byte[] data = new byte[1];
            ushort addrH = (ushort)(AddressMapping.SenderCorrectionModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.SenderCorrectionModeAddr);
            int length = AddressMapping.SenderCorrectionModeOccupancy;
            // The byte starts as 0x00 for closed, and the next step replaces it with 0xA8 when
            // isOpen is true. These are the only two values this method can write.
            data[0] = 0x00;
            if (isOpen)
            {
                data[0] = 0xA8;
            }

            // Unlike the other builders, this one passes 0x00 where they pass 1, and it passes
            // zero for both the port number and the scan board address. The method has no portAddr
            // or scanBoardAddr parameters, so only addr and bBroadcast select the target.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0X00,
                    addrH, addrL, 0x00
                    , timeout, tag, bBroadcast, data, length
                    , beginRequestEvent, recvReplyEvent);
            // The handlers default to null, so callers can build this package without giving any
            // event callbacks.
            return pack;
        }

        #endregion

        #region//扫描端校正模式开关

        /// <summary>
        /// 设置发端的校正模式
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">板子address</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="bBroadcast">广播码</param>
        /// <param name="isOpen">开关</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScanConrectionMode(string portName, byte addr,
                                                                    byte portAddr, ushort scanBoardAddr,
                                                                    int timeout, string tag,
                                                                    bool isOpen, bool bBroadcast,
                                                                    BeginPackageRequestEventHandler beginRequestEvent = null,
                                                                    CompletePackageRequestEventHandler recvReplyEvent = null)
        {
            // Like the sender-side switch, this writes a single byte. The declared length comes
            // from ScannerCorrectionModeOccupancy.
            byte[] data = new byte[1];
            ushort addrH = (ushort)(AddressMapping.ScannerCorrectionModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ScannerCorrectionModeAddr);
            int length = AddressMapping.ScannerCorrectionModeOccupancy;
            // 0xaa is the value written when isOpen is false. It is overwritten only in the open
            // branch, so exactly one of the two bytes is ever sent.
            data[0] = 0xaa;
            if (isOpen)
            {
                data[0] = 0x55;//写入0x55，扫描端就只显示白色。
            }
            // Here the slot after addr is 0x01, and the caller's port and scan board address are
            // used. This differs from SetSenderConrectionMode, which zeroes all three.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0x01, portAddr, scanBoardAddr, addrH, addrL, 0x00
                    , timeout, tag, bBroadcast, data, length
                    , beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #endregion

        #region//设置GrayBit

        /// <summary>
        /// 读GrayBit值
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadGrayBit(string portName, byte addr,
                                                         byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                          BeginPackageRequestEventHandler beginRequestEvent,
                                                          CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The GrayBit register is read in the same way as Gamma: its address is split into
            // halves, and GrayBitOccupancy sets the byte count.
            ushort addrH = (ushort)(AddressMapping.GrayBitAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GrayBitAddr);

            // GrayBitOccupancy sets the requested size. ParseGrayBit checks the reply against it,
            // and SetGrayBit writes with it, so all three stay consistent.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.GrayBitOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析GrayBit值
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="grayBit">灰度值</param>
        public static bool ParseGrayBit(PackageRequestReadData pack, out int grayBit)
        {
            // A reply of the wrong size makes the method return false with grayBit set to 0. The
            // out value is meaningful only when the method returns true.
            if (!IsPackageIntegrated(pack, AddressMapping.GrayBitOccupancy))
            {
                grayBit = 0;
                return false;
            }

            // The whole reply is decoded as one integer by ParseData.
            ParseData(pack, out grayBit);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置GrayBit值
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="grayBit">灰度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetGrayBit(string portName, byte addr,
                                                         byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, int grayBit,
                                                         BeginPackageRequestEventHandler beginRequestEvent,
                                                         CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] grayBitBuff;
            // The integer is encoded into GrayBitOccupancy bytes by PatchDataWithoutUnLockCodes,
            // the same span that ReadGrayBit reads back.
            PatchDataWithoutUnLockCodes(out grayBitBuff, AddressMapping.GrayBitOccupancy, grayBit);
            ushort addrH = (ushort)(AddressMapping.GrayBitAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GrayBitAddr);

            // This is the standard write shape: fixed 1 and 0x00 fields, the caller's port and
            // scan board, and the encoded buffer with its length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , grayBitBuff, AddressMapping.GrayBitOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region//UCS512C显示模式
        /// <summary>
        /// 读UCS512C显示模式
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadUCS512CDisplayMode(string portName, byte addr,
                                                         byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                          BeginPackageRequestEventHandler beginRequestEvent,
                                                          CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The display mode has its own address, but the read, the parse and the write for it
            // all use GrayBitOccupancy as the byte count. Any change to GrayBitOccupancy therefore
            // also changes the size of these transfers.
            ushort addrH = (ushort)(AddressMapping.UCS512CDisplayModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.UCS512CDisplayModeAddr);

            // The byte count requested is GrayBitOccupancy, which is the same figure
            // ParseUCS512CDisplayMode checks against.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.GrayBitOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析UCS512C显示模式
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="uCS512DisplayMode">显示模式</param>
        public static bool ParseUCS512CDisplayMode(PackageRequestReadData pack, out int uCS512DisplayMode)
        {
            // The integrity check uses GrayBitOccupancy so that it matches the length
            // ReadUCS512CDisplayMode asked for. On failure the mode is reported as 0 and the
            // method returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.GrayBitOccupancy))
            {
                uCS512DisplayMode = 0;
                return false;
            }

            // ParseData decodes the reply as a single integer display mode, with no mapping to
            // named values.
            ParseData(pack, out uCS512DisplayMode);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置UCS512C显示模式
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="displayMode">显示模式</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetUCS512CDisplayMode(string portName, byte addr,
                                                         byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                         bool bBroadcast, int displayMode,
                                                         BeginPackageRequestEventHandler beginRequestEvent,
                                                         CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] grayBitBuff;
            // Despite its name, grayBitBuff holds the encoded displayMode, sized by
            // GrayBitOccupancy.
            PatchDataWithoutUnLockCodes(out grayBitBuff,AddressMapping.GrayBitOccupancy, displayMode);
            ushort addrH = (ushort)(AddressMapping.UCS512CDisplayModeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.UCS512CDisplayModeAddr);

            // The write goes to UCS512CDisplayModeAddr with GrayBitOccupancy as the length,
            // mirroring the read above.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , grayBitBuff, AddressMapping.GrayBitOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region//设置亮度
        /// <summary>
        /// 读全局亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadGlobalBrightness(string portName, byte addr,
                                                                  byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Global brightness is read from GlobalBrightnessAddr, split into halves like every
            // other register here.
            ushort addrH = (ushort)(AddressMapping.GlobalBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GlobalBrightnessAddr);

            // GlobalBrightnessOccupancy sets the read size. ParseGlobalBrightness checks the reply
            // against the same value.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.GlobalBrightnessOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析全局亮度
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="globalBrightness">亮度</param>
        public static bool ParseGlobalBrightness(PackageRequestReadData pack, out int globalBrightness)
        {
            // A reply of the wrong size gives false and a brightness of 0, which is
            // indistinguishable from a real 0 unless the return value is checked.
            if (!IsPackageIntegrated(pack, AddressMapping.GlobalBrightnessOccupancy))
            {
                globalBrightness = 0;
                return false;
            }

            // The decoded integer is returned as-is, with no range check or scaling.
            ParseData(pack, out globalBrightness);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置全局亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="globalBrightness">亮度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetGlobalBrightness(string portName, byte addr,
                                                                  byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                  bool bBroadcast, int globalBrightness,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] globalBrightnessBuff;
            // The brightness integer is encoded into GlobalBrightnessOccupancy bytes. Values wider
            // than that span are handled by PatchDataWithoutUnLockCodes, not here.
            PatchDataWithoutUnLockCodes(out globalBrightnessBuff, AddressMapping.GlobalBrightnessOccupancy, globalBrightness);
            ushort addrH = (ushort)(AddressMapping.GlobalBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GlobalBrightnessAddr);

            // The write uses the same address and length as ReadGlobalBrightness, so the written
            // value can be read back with it.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , globalBrightnessBuff, AddressMapping.GlobalBrightnessOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 赋值写包，用于设置全局亮度2053模式
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="globalBrightness">亮度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetGlobalBrightnessOf2053(string portName, byte addr,
                                                                 byte portAddr, ushort scanBoardAddr,
                                                                  int timeout, string tag,
                                                                 bool bBroadcast, int globalBrightness,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] globalBrightnessBuff;
            // The 2053 variant encodes the value the same way as SetGlobalBrightness, but with
            // GlobalBrightnessOf2053Occupancy as the size.
            PatchDataWithoutUnLockCodes(out globalBrightnessBuff
                , AddressMapping.GlobalBrightnessOf2053Occupancy
                , globalBrightness);
            // The target is GlobalBrightnessOf2053Addr, a separate register from
            // GlobalBrightnessAddr, so this write does not change what ReadGlobalBrightness
            // returns unless AddressMapping maps both to overlapping addresses.
            ushort addrH = (ushort)(AddressMapping.GlobalBrightnessOf2053Addr >> 16);
            ushort addrL = (ushort)(AddressMapping.GlobalBrightnessOf2053Addr);

            // The buffer and its declared length both come from the 2053 occupancy, which keeps
            // them in step.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , globalBrightnessBuff
                    , AddressMapping.GlobalBrightnessOf2053Occupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读红色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadRedBrightness(string portName, byte addr,
                                                               byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Red brightness uses its own address and RedBrightnessOccupancy, following the same
            // read pattern.
            ushort addrH = (ushort)(AddressMapping.RedBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.RedBrightnessAddr);

            // The requested size is RedBrightnessOccupancy, which ParseRedBrightness later checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.RedBrightnessOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析红色亮度
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="redBrightness">亮度</param>
        public static bool ParseRedBrightness(PackageRequestReadData pack, out int redBrightness)
        {
            // The method returns false and 0 on a reply of the wrong size. Otherwise it returns
            // the decoded value and true.
            if (!IsPackageIntegrated(pack, AddressMapping.RedBrightnessOccupancy))
            {
                redBrightness = 0;
                return false;
            }

            ParseData(pack, out redBrightness);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置红色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="redBrightness">亮度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetRedBrightness(string portName, byte addr,
                                                                byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                bool bBroadcast, int redBrightness,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] globalBrightnessBuff;
            // The buffer is named globalBrightnessBuff, but it holds the red value, encoded into
            // RedBrightnessOccupancy bytes.
            PatchDataWithoutUnLockCodes(out globalBrightnessBuff, AddressMapping.RedBrightnessOccupancy, redBrightness);
            ushort addrH = (ushort)(AddressMapping.RedBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.RedBrightnessAddr);

            // The write targets RedBrightnessAddr with RedBrightnessOccupancy, matching
            // ReadRedBrightness.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , globalBrightnessBuff, AddressMapping.RedBrightnessOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读绿色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadGreenBrightness(string portName, byte addr,
                                                               byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Green brightness uses its own address and GreenBrightnessOccupancy.
            ushort addrH = (ushort)(AddressMapping.GreenBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GreenBrightnessAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.GreenBrightnessOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析绿色亮度
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="greenBrightness">亮度</param>
        public static bool ParseGreenBrightness(PackageRequestReadData pack, out int greenBrightness)
        {
            // As with the other channels, failure returns false with 0, and success returns the
            // ParseData result.
            if (!IsPackageIntegrated(pack, AddressMapping.GreenBrightnessOccupancy))
            {
                greenBrightness = 0;
                return false;
            }

            ParseData(pack, out greenBrightness);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置绿色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="greenBrightness">亮度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetGreenBrightness(string portName, byte addr,
                                                                byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                bool bBroadcast, int greenBrightness,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] greenBrightnessBuff;
            // PatchDataWithoutUnLockCodes creates and fills the buffer. The loop below then
            // rewrites each of its first GreenBrightnessOccupancy bytes, so the final content
            // comes from that loop.
            PatchDataWithoutUnLockCodes(out greenBrightnessBuff, AddressMapping.GreenBrightnessOccupancy, greenBrightness);

            #region 赋值

            // The loop stores greenBrightness least significant byte first, one byte per position.
            // With a two-byte occupancy and a value of 0x0123, buff[0] becomes 0x23 and buff[1]
            // becomes 0x01. It relies on the buffer being at least GreenBrightnessOccupancy long;
            // a shorter one throws IndexOutOfRangeException.
            int shiftBit = 0;
            for (int index = 0; index < AddressMapping.GreenBrightnessOccupancy; index++)
            {
                // The byte cast keeps only the low 8 bits of the shifted value, so each position
                // gets exactly one byte of the integer.
                greenBrightnessBuff[index] = (byte)(greenBrightness >> shiftBit);
                // Each pass moves to the next higher byte. C# masks an int shift count to its low
                // five bits, so past four bytes the shift wraps back to 0 and repeats the low
                // bytes instead of producing zeros.
                shiftBit += 8;
            }

            #endregion
            ushort addrH = (ushort)(AddressMapping.GreenBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.GreenBrightnessAddr);

            // The buffer written here is the loop's output, sent with GreenBrightnessOccupancy as
            // its length.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , greenBrightnessBuff, AddressMapping.GreenBrightnessOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读蓝色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadBlueBrightness(string portName, byte addr,
                                                               byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Blue brightness follows the same read pattern with BlueBrightnessAddr and
            // BlueBrightnessOccupancy.
            ushort addrH = (ushort)(AddressMapping.BlueBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.BlueBrightnessAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.BlueBrightnessOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析蓝色亮度
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="blueBrightness">亮度</param>
        public static bool ParseBlueBrightness(PackageRequestReadData pack, out int blueBrightness)
        {
            // A size mismatch yields false with 0. Otherwise the whole reply is decoded by
            // ParseData.
            if (!IsPackageIntegrated(pack, AddressMapping.BlueBrightnessOccupancy))
            {
                blueBrightness = 0;
                return false;
            }

            ParseData(pack, out blueBrightness);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置蓝色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="blueBrightness">亮度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetBlueBrightness(string portName, byte addr,
                                                                byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                bool bBroadcast, int blueBrightness,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] blueBrightnessBuff;
            // Blue is encoded only through PatchDataWithoutUnLockCodes. There is no extra byte
            // loop here, unlike SetGreenBrightness.
            PatchDataWithoutUnLockCodes(out blueBrightnessBuff, AddressMapping.BlueBrightnessOccupancy, blueBrightness);
            ushort addrH = (ushort)(AddressMapping.BlueBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.BlueBrightnessAddr);

            // The write uses the same address and length as ReadBlueBrightness.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , blueBrightnessBuff, AddressMapping.BlueBrightnessOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 读取类红色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadVRedBrightness(string portName, byte addr,
                                                               byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The VRed register has its own address and VRedBrightnessOccupancy, read the same way
            // as the colour channels.
            ushort addrH = (ushort)(AddressMapping.VRedBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.VRedBrightnessAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.VRedBrightnessOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析类红色亮度
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="vRedBrightness">亮度</param>
        public static bool ParseVRedBrightness(PackageRequestReadData pack, out int vRedBrightness)
        {
            // On a reply of the wrong size the method returns false and vRedBrightness is 0.
            // Otherwise it returns the decoded integer and true.
            if (!IsPackageIntegrated(pack, AddressMapping.VRedBrightnessOccupancy))
            {
                vRedBrightness = 0;
                return false;
            }

            ParseData(pack, out vRedBrightness);
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置类参考红色亮度
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="vRedBrightness">亮度值</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVRedBrightness(string portName, byte addr,
                                                                byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                bool bBroadcast, int vRedBrightness,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] vRedBrightnessBuff;
            // The value is encoded into VRedBrightnessOccupancy bytes, the span that
            // ReadVRedBrightness requests.
            PatchDataWithoutUnLockCodes(out vRedBrightnessBuff, AddressMapping.VRedBrightnessOccupancy, vRedBrightness);
            ushort addrH = (ushort)(AddressMapping.VRedBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.VRedBrightnessAddr);

            // The write goes to VRedBrightnessAddr with the matching occupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , vRedBrightnessBuff, AddressMapping.VRedBrightnessOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region//设置屏体类型

        /// <summary>
        /// 读屏体类型
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadScreenDriveType(string portName, byte addr,
                                                                  byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The screen drive type is read as a raw integer register of ScreenDriveTypeOccupancy
            // bytes.
            ushort addrH = (ushort)(AddressMapping.ScreenDriveTypeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ScreenDriveTypeAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.ScreenDriveTypeOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析屏体驱动方式
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="driverType">驱动方式</param>
        public static bool ParseScreenDriveType(PackageRequestReadData pack, out ScreenDriveType driverType)
        {
            // A reply of the wrong size returns false, with driverType set to
            // ScreenDriveType.Other.
            if (!IsPackageIntegrated(pack, AddressMapping.ScreenDriveTypeOccupancy))
            {
                driverType = ScreenDriveType.Other;
                return false;
            }

            // Only a raw value of 5 maps to HcG3G; every other raw value, including 0, maps to
            // Other while still returning true. So Other with true means a readable but
            // unrecognized value, and Other with false means a bad reply.
            int temp;
            ParseData(pack, out temp);
            if (temp == 5)
            {
                driverType = ScreenDriveType.HcG3G;
            }
            else
            {
                driverType = ScreenDriveType.Other;
            }
            return true;
        }

        /// <summary>
        /// 赋值写包，用于设置屏体驱动方式
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">板卡地址</param>
        /// <param name="portAddr">接口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识</param>
        /// <param name="bBroadcast">是否广播包</param>
        /// <param name="driverType">驱动方式</param>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns></returns>
        public static PackageRequestWriteData SetScreenDriveType(string portName, byte addr,
                                                                  byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                  bool bBroadcast, ScreenDriveType driverType,
                                                                  BeginPackageRequestEventHandler beginRequestEvent,
                                                                  CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] temp;
            // The enum's underlying integer is what gets written. For a written HcG3G to parse
            // back as HcG3G, that integer must equal the 5 that ParseScreenDriveType checks for.
            PatchDataWithoutUnLockCodes(out temp, AddressMapping.ScreenDriveTypeOccupancy, (int)driverType);
            ushort addrH = (ushort)(AddressMapping.ScreenDriveTypeAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.ScreenDriveTypeAddr);

            // The write uses the same address and occupancy as ReadScreenDriveType.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , temp, AddressMapping.ScreenDriveTypeOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region//读10个Add的亮度信息

        /// <summary>
        /// This fetches a block of AllBrightnessInfoOccupancy bytes starting at
        /// AllBrightnessInfoAddr in a single request. ParseAllBrightnessInfo then splits that block
        /// into global, red, green, blue and VRed values.
        /// </summary>
        public static PackageRequestReadData ReadAllBrightnessInfo(string portName, byte addr,
                                                                 byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH = (ushort)(AddressMapping.AllBrightnessInfoAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.AllBrightnessInfoAddr);

            // A single read of the whole block replaces five separate register reads.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.AllBrightnessInfoOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析所有亮度信息
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="globalBrightness">全局亮度</param>
        /// <param name="redBrightness">红色亮度</param>
        /// <param name="greenBrightness">绿色亮度</param>
        /// <param name="blueBrightness">蓝色亮度</param>
        /// <param name="vRedBrightness">分量红色亮度</param>
        /// <returns></returns>
        public static bool ParseAllBrightnessInfo(PackageRequestReadData pack,
                                                out int globalBrightness,
                                                out int redBrightness,
                                                out int greenBrightness,
                                                out int blueBrightness,
                                                out int vRedBrightness)
        {
            // If the block reply is the wrong size, all five out values are set to 0 and the
            // method returns false. No partial result is returned.
            if (!IsPackageIntegrated(pack, AddressMapping.AllBrightnessInfoOccupancy))
            {
                globalBrightness = 0;
                redBrightness = 0;
                greenBrightness = 0;
                blueBrightness = 0;
                vRedBrightness = 0;
                return false;
            }

            // Each field's offset in the reply is its own register address minus the block's start
            // address. If the block began at address A and red sat at A+1, red would be decoded
            // from pack.Data starting at index 1 for RedBrightnessOccupancy bytes. Every field
            // must lie wholly inside the block.
            int offset = (int)(AddressMapping.GlobalBrightnessAddr - AddressMapping.AllBrightnessInfoAddr);
            // ParseDataByLength decodes from the raw Data array at an explicit offset and length.
            // ParseData, by contrast, takes the whole package.
            ParseDataByLength(pack.Data, offset, AddressMapping.GlobalBrightnessOccupancy, out globalBrightness);

            // Red is decoded the same way as global brightness, from its own address offset and
            // occupancy.
            offset = AddressMapping.RedBrightnessAddr - AddressMapping.AllBrightnessInfoAddr;
            ParseDataByLength(pack.Data, offset, AddressMapping.RedBrightnessOccupancy, out redBrightness);

            // The green offset is also measured from the block start, not from the previous field,
            // so the fields may be read in any order.
            offset = AddressMapping.GreenBrightnessAddr - AddressMapping.AllBrightnessInfoAddr;
            ParseDataByLength(pack.Data, offset, AddressMapping.GreenBrightnessOccupancy, out greenBrightness);

            // Blue is decoded the same way as the other fields, from its address offset and
            // BlueBrightnessOccupancy.
            offset = AddressMapping.BlueBrightnessAddr - AddressMapping.AllBrightnessInfoAddr;
            ParseDataByLength(pack.Data, offset, AddressMapping.BlueBrightnessOccupancy, out blueBrightness);

            // VRed is the last field decoded. Its offset plus VRedBrightnessOccupancy must not run
            // past the block, or ParseDataByLength reads outside the data.
            offset = AddressMapping.VRedBrightnessAddr - AddressMapping.AllBrightnessInfoAddr;
            ParseDataByLength(pack.Data, offset, AddressMapping.VRedBrightnessOccupancy, out vRedBrightness);
            return true;
        }
        #endregion

        #region RGBRedGreenBlue亮度读取与设置
        /// <summary>
        /// This reads the RGB block from RGBBrightnessAddr, sized by RGBBrightnessOccupancy. It
        /// covers red, green, blue and VRed but not global brightness.
        /// </summary>
        public static PackageRequestReadData ReadRGBBrightness(string portName, byte addr,
                                                                 byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                 BeginPackageRequestEventHandler beginRequestEvent,
                                                                 CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrH = (ushort)(AddressMapping.RGBBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.RGBBrightnessAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.RGBBrightnessOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析所有亮度信息
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="redBrightness">红色亮度</param>
        /// <param name="greenBrightness">绿色亮度</param>
        /// <param name="blueBrightness">蓝色亮度</param>
        /// <param name="vRedBrightness">分量红色亮度</param>
        /// <returns></returns>
        public static bool ParseRGBBrightness(PackageRequestReadData pack,
                                                out int redBrightness,
                                                out int greenBrightness,
                                                out int blueBrightness,
                                                out int vRedBrightness)
        {
            // A block of the wrong size sets all four out values to 0 and returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.RGBBrightnessOccupancy))
            {
                redBrightness = 0;
                greenBrightness = 0;
                blueBrightness = 0;
                vRedBrightness = 0;
                return false;
            }

            // Offsets here are measured from RGBBrightnessAddr, not AllBrightnessInfoAddr. The
            // same channel therefore sits at a different index than it does in
            // ParseAllBrightnessInfo.
            int offset = (int)(AddressMapping.RedBrightnessAddr - AddressMapping.RGBBrightnessAddr);
            ParseDataByLength(pack.Data, offset, AddressMapping.RedBrightnessOccupancy, out redBrightness);

            offset = (int)(AddressMapping.GreenBrightnessAddr - AddressMapping.RGBBrightnessAddr);
            // Green is decoded at its address offset within the RGB block.
            ParseDataByLength(pack.Data, offset, AddressMapping.GreenBrightnessOccupancy, out greenBrightness);

            offset = (int)(AddressMapping.BlueBrightnessAddr - AddressMapping.RGBBrightnessAddr);
            // Blue is decoded the same way, at its address offset within the block.
            ParseDataByLength(pack.Data, offset, AddressMapping.BlueBrightnessOccupancy, out blueBrightness);

            offset = (int)(AddressMapping.VRedBrightnessAddr - AddressMapping.RGBBrightnessAddr);
            // VRed's offset plus its occupancy must fit inside RGBBrightnessOccupancy bytes.
            ParseDataByLength(pack.Data, offset, AddressMapping.VRedBrightnessOccupancy, out vRedBrightness);
            return true;
        }

        /// <summary>
        /// All four channels are written in one request to the RGB block. They are placed at fixed
        /// byte positions rather than encoded through PatchDataWithoutUnLockCodes.
        /// </summary>
        public static PackageRequestWriteData SetRGBBrightness(string portName, byte addr,
                                                                byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                bool bBroadcast, int redBrightness, int greenBrightness, int blueBrightness, int vRedBrightness,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is sized by RGBBrightnessOccupancy but filled at indexes 0 to 3, so that
            // occupancy must be at least 4. A new array starts zeroed, so any bytes past index 3
            // are sent as 0.
            byte[] buff = new byte[AddressMapping.RGBBrightnessOccupancy];
            // Each cast keeps only the low 8 bits: 300 becomes 44, and -1 becomes 255. The
            // channels are laid out one byte each in the order red, green, blue, VRed.
            // ParseRGBBrightness finds them by address offsets instead, so those offsets and
            // occupancies must match this layout for a write to read back unchanged.
            buff[0] = (byte)redBrightness;
            buff[1] = (byte)greenBrightness;
            buff[2] = (byte)blueBrightness;
            buff[3] = (byte)vRedBrightness;
            ushort addrH = (ushort)(AddressMapping.RGBBrightnessAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.RGBBrightnessAddr);

            // The whole block is written at RGBBrightnessAddr with RGBBrightnessOccupancy as its
            // length, the same span that ReadRGBBrightness reads.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 1, portAddr
                    , scanBoardAddr, addrH, addrL, 0x00, timeout, tag, bBroadcast
                    , buff, AddressMapping.RGBBrightnessOccupancy
                    , beginRequestEvent, recvReplyEvent);

            return pack;
        }
        #endregion

        #region DCLK高电平占空比读取

        /// <summary>
        /// 读DCLK高电平占空比
        /// </summary>
        /// <param name="portName">串口名字</param>
        /// <param name="addr">地址</param>
        /// <param name="portAddr">接口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="tag">唯一标识符</param>
        /// <returns>包请求</returns>
        /// <param name="beginRequestEvent">请求开始事件</param>
        /// <param name="recvReplyEvent">收到回复事件</param>
        /// <returns>包请求</returns>
        public static PackageRequestReadData ReadDclkHighRatio(string portName, byte addr,
                                                               byte portAddr, ushort scanBoardAddr, int timeout, string tag,
                                                                BeginPackageRequestEventHandler beginRequestEvent,
                                                                CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The DCLK high-level duty cycle register is read with the usual address split and
            // DclkHighRatioOccupancy.
            ushort addrH = (ushort)(AddressMapping.DclkHighRatioAddr >> 16);
            ushort addrL = (ushort)(AddressMapping.DclkHighRatioAddr);

            // The requested size, DclkHighRatioOccupancy, is the count that ParseDclkHighRatio
            // checks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 1, portAddr
                , scanBoardAddr, addrH, addrL, 0x00, timeout, tag
                , AddressMapping.DclkHighRatioOccupancy
                 , beginRequestEvent, recvReplyEvent);

            return pack;
        }

        /// <summary>
        /// 解析DCLK高电平占空比
        /// </summary>
        /// <param name="pack">包</param>
        /// <param name="dclkHighRatio">占空比</param>
        public static bool ParseDclkHighRatio(PackageRequestReadData pack, out int dclkHighRatio)
        {
            // A reply of the wrong size gives false with a ratio of 0. Otherwise the ratio is the
            // raw integer from ParseData, with no scaling to a percentage.
            if (!IsPackageIntegrated(pack, AddressMapping.DclkHighRatioOccupancy))
            {
                dclkHighRatio = 0;
                return false;
            }

            ParseData(pack, out dclkHighRatio);
            return true;
        }
        #endregion
    }
}
