/*
 * Builds read and write request packages for sender-side registers and decodes the replies. The
 * registers cover load mode, mirror mode, low delay, cabinet rotation, auto screen, MCU and FPGA
 * program length, edition, remarks and info, the MCU firmware file transfer, reset, handshake and
 * update status. Each Read method builds a PackageRequestReadData for a 32-bit register address,
 * split into high and low halves, plus an occupancy length. The matching Parse method checks
 * IsPackageIntegrated against that same occupancy before decoding, so it must be given a package
 * of that kind. Set methods build a PackageRequestWriteData, either encoding an integer with
 * PatchDataWithoutUnLockCodes or passing caller bytes through. The only shared values read here
 * are the class members ComputerAddr and EncryptHandShakeData.
 */
namespace Nova.Equipment.Protocol.TGProtocol 
{
    using System;
    using System.IO;

    using SyveTra.GigabitSystem.Common;
    using Nova.Message.Common;

    public partial class TGProtocolParser
    {
        #region Access Methods ...........................................

        #region LoadMode
        /// <summary>
        /// 解析载入模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="selectLoadMode"></param>
        /// <returns></returns>
        public static bool ParseSenderLoadMode(PackageRequestReadData pack, out SourceSelectLoadMode selectLoadMode)
        {
            // This is the value left when the integrity check fails. It is a raw cast that may not
            // match a defined member, so the caller should act on the false return rather than on
            // this value.
            selectLoadMode = (SourceSelectLoadMode)88;
            // The check uses LoadModeOccupancy, the same length that SetLoadMode declares. Nothing
            // below runs unless it passes, so the payload is only decoded from a package the check
            // accepted.
            if (!IsPackageIntegrated(pack, AddressMapping.LoadModeOccupancy))
            {
                return false;
            }
            else
            {
                int viewMode;
                // ParseData turns the payload into an int, and that number is then matched against
                // SourceSelectLoadMode.
                TGProtocolParser.ParseData(pack, out viewMode);
                // For a numeric string that fits the enum's underlying type, Enum.Parse does not
                // throw when no member has that value. For example, "999" gives
                // (SourceSelectLoadMode)999, so the IsDefined test below is what filters unknown
                // values.
                object temp = Enum.Parse(typeof(SourceSelectLoadMode), viewMode.ToString());

                // IsDefined receives the boxed enum returned by Parse, so it tests whether a
                // member with exactly this value exists.
                if (System.Enum.IsDefined(typeof(SourceSelectLoadMode), temp))
                {
                    selectLoadMode = (SourceSelectLoadMode)temp;
                }
                else
                {
                    // Unknown device values are replaced by ReloadProcedureSelectLoadMode, yet the
                    // method still returns true. A true result therefore means the package was
                    // accepted, not that the device reported a known mode.
                    selectLoadMode = SourceSelectLoadMode.ReloadProcedureSelectLoadMode;
                }
                return true;
            }
        }

        /// <summary>
        /// 设置载入模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="loadMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLoadMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, SourceSelectLoadMode loadMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value;
            // The enum's integer value is encoded with LoadModeOccupancy as the size, the same
            // length the package below declares for the write.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out value, AddressMapping.LoadModeOccupancy, (int)loadMode);
            // The 32-bit register address is split into two 16-bit halves. Shifting right by 16
            // gives the upper half, and the ushort cast keeps the lower half. For an address of
            // 0x00123456 this gives addrHigh 0x0012 and addrLow 0x3456. Every method in this file
            // splits its address this way.
            ushort addrHigh = (ushort)(AddressMapping.LoadModeAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.LoadModeAddr);
            // Argument order is the port name, ComputerAddr as the fixed computer side, addr as
            // the target card, zeros where the MCU and FPGA setters pass portAddr and
            // scanBoardAddr, the address halves, timeout, tag, the broadcast flag, the payload
            // with its declared length, and the two callbacks.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.LoadModeOccupancy, beginRequestEvent, recvReplyEvent);
            // The method returns the package as built and does nothing else with it.
            return pack;
        }
        #endregion

        #region MirrorMode
        /// <summary>
        /// 读取全局镜像模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="isPreposition"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadMirrorMode(string portName, byte addr, int timeout, string tag, bool isPreposition, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh, addrLow;
            // isPreposition chooses between two mirror mode registers: MirrorModeFirAddr when
            // true, MirrorModeSecAddr otherwise. SetMirrorMode chooses the same way, so a read and
            // a write aimed at one register must pass the same flag.
            if (isPreposition)
            {
                addrHigh = (ushort)(AddressMapping.MirrorModeFirAddr >> 16);
                addrLow = (ushort)(AddressMapping.MirrorModeFirAddr);
            }
            else
            {
                addrHigh = (ushort)(AddressMapping.MirrorModeSecAddr >> 16);
                addrLow = (ushort)(AddressMapping.MirrorModeSecAddr);
            }
            // Both mirror registers are read with the single MirrorModeOccupancy length.
            // ParseSenderMirrorMode checks the reply against that length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.MirrorModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析全局镜像模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="mirrorModeData"></param>
        /// <returns></returns>
        public static bool ParseSenderMirrorMode(PackageRequestReadData pack, out byte mirrorModeData)
        {
            // Zero is the failure value, so a 0 result is only meaningful after checking the bool.
            mirrorModeData = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.MirrorModeOccupancy))
            {
                return false;
            }
            else
            {
                // Only the first payload byte is returned, whatever MirrorModeOccupancy is. The
                // byte is returned raw with no enum check, unlike the load and low-delay modes.
                mirrorModeData = pack.Data[0];
                return true;
            }
        }

        /// <summary>
        /// 设置全局镜像模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="mirrorModeData"></param>
        /// <param name="isPreposition"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetMirrorMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, byte mirrorModeData, bool isPreposition, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The mode is written as a one-byte array built here, not through
            // PatchDataWithoutUnLockCodes. The length given to the package is still
            // MirrorModeOccupancy.
            byte[] data = new byte[1];
            data[0] = mirrorModeData;
            ushort addrHigh, addrLow;
            // The address is selected exactly as in ReadMirrorMode, so the same isPreposition
            // value reaches the same register.
            if (isPreposition)
            {
                addrHigh = (ushort)(AddressMapping.MirrorModeFirAddr >> 16);
                addrLow = (ushort)(AddressMapping.MirrorModeFirAddr);
            }
            else
            {
                addrHigh = (ushort)(AddressMapping.MirrorModeSecAddr >> 16);
                addrLow = (ushort)(AddressMapping.MirrorModeSecAddr);
            }
            // bBroadcast is forwarded unchanged, and the target addr is supplied either way.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, bBroadcast,data, AddressMapping.MirrorModeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region LowDelayMode
        /// <summary>
        /// 读取低延时模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadLowDelayMode(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // The low delay register is read at LowDelayAddr with LowDelayOccupancy as its length.
            // ParseSenderLowDelayMode validates replies against that same length.
            ushort addrHigh = (ushort)(AddressMapping.LowDelayAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.LowDelayAddr);

            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.LowDelayOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析低延时模式
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="selectLowDelayMode"></param>
        /// <returns></returns>
        public static bool ParseSenderLowDelayMode(PackageRequestReadData pack, out LowDelayMode selectLowDelayMode)
        {
            // Off serves three roles: the failure value, the fallback for unknown numbers, and a
            // real mode. A device reporting Off and a device reporting an undefined number both
            // produce Off with a true return.
            selectLowDelayMode = LowDelayMode.Off;
            if (!IsPackageIntegrated(pack, AddressMapping.LowDelayOccupancy))
            {
                return false;
            }
            else
            {
                int mode;
                TGProtocolParser.ParseData(pack, out mode);
                // This follows the same Enum.Parse and IsDefined pattern as the load mode. A
                // number that names no LowDelayMode member parses without error, fails IsDefined,
                // and is reported as Off.
                object temp = Enum.Parse(typeof(LowDelayMode), mode.ToString());

                if (System.Enum.IsDefined(typeof(LowDelayMode), temp))
                {
                    selectLowDelayMode = (LowDelayMode)temp;
                }
                else
                {
                    selectLowDelayMode = LowDelayMode.Off;
                }
                return true;
            }
        }

        /// <summary>
        /// 设置低延时模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="lowDelayMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetLowDelayMode(string portName, byte addr, int timeout, string tag, bool bBroadcast, LowDelayMode lowDelayMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value;
            // The enum's integer value is encoded to LowDelayOccupancy bytes for a write at the
            // same address the read uses.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out value, AddressMapping.LowDelayOccupancy, (int)lowDelayMode);
            ushort addrHigh = (ushort)(AddressMapping.LowDelayAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.LowDelayAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.LowDelayOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Column Rotation
        /// <summary>
        /// 读取箱体旋转
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadCabinetRotation(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {

            // Cabinet rotation is only read and parsed in this region; no write request is built
            // here.
            ushort addrHigh = (ushort)(AddressMapping.CabinetRotationAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.CabinetRotationAddr);

            // The request length is CabinetRotationOccupancy, which ParseCabinetRotation checks
            // before reading any byte.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.CabinetRotationOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析箱体旋转
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="rotationEnable"></param>
        /// <returns></returns>
        public static bool ParseCabinetRotation(PackageRequestReadData pack, out byte rotationEnable)
        {
            rotationEnable = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.CabinetRotationOccupancy))
            {
                return false;
            }
            else
            {
                // As with the mirror mode, only the first payload byte is taken, and it is
                // returned raw as rotationEnable.
                rotationEnable = pack.Data[0];
                return true;
            }
        }
        #endregion
        #region 自动亮屏统一设置

        /// <summary>
        /// 设置自动亮屏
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
        public static PackageRequestWriteData SetAutoScreen(string portName, byte addr, int timeout, string tag, bool bBroadcast,  byte[] data, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // SetAutoScreen does no encoding. The caller's data array goes into the package as it
            // is, while the declared length is always AutoScreenSettingOccupancy, so the caller
            // must build data to that size and layout.
            ushort addrHigh = (ushort)(AddressMapping.AutoScreenSettingAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.AutoScreenSettingAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, bBroadcast, data, AddressMapping.AutoScreenSettingOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/McuProgramLength
        /// <summary>
        /// 读取接收卡MCU固件长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_McuProgramLength(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramLengthAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramLengthAddr);

            // This is a plain register read of the MCU program length. The firmware file itself is
            // read separately through ReadSender_Mcu.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_McuProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡MCU固件长度
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_McuProgramLength"></param>
        /// <returns></returns>
        public static bool ParseSender_McuProgramLength(PackageRequestReadData pack, out int sender_McuProgramLength)
        {
            // The out value is assigned in each branch, so zero means failure only when the bool
            // is false.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_McuProgramLengthOccupancy))
            {
                sender_McuProgramLength = 0;
                return false;
            }
            else
            {
                // ParseData decodes the payload into the length as an int; no range check is
                // applied.
                TGProtocolParser.ParseData(pack, out sender_McuProgramLength);
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡MCU固件长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_McuProgramLength"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_McuProgramLength(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int sender_McuProgramLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value;
            // The length is encoded to Sender_McuProgramLengthOccupancy bytes, matching the
            // declared length passed below.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out value, AddressMapping.Sender_McuProgramLengthOccupancy, sender_McuProgramLength);
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramLengthAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramLengthAddr);
            // Unlike the read requests, which pass zeros in the fifth and sixth arguments, the MCU
            // and FPGA setters forward the caller's portAddr and scanBoardAddr there.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.Sender_McuProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/McuProgramEdition
        /// <summary>
        /// 读取接收卡MCU固件版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_McuProgramEdition(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramEditionAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramEditionAddr);

            // The program edition is read from its own register with
            // Sender_McuProgramEditionOccupancy. The parse step must see a package built with this
            // same occupancy.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_McuProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡MCU固件版本
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_McuProgramEdition"></param>
        /// <returns></returns>
        public static bool ParseSender_McuProgramEdition(PackageRequestReadData pack, out int sender_McuProgramEdition)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_McuProgramEditionOccupancy))
            {
                sender_McuProgramEdition = 0;
                return false;
            }
            else
            {
                // The edition comes back as a single int decoded by ParseData, not split into any
                // parts.
                TGProtocolParser.ParseData(pack, out sender_McuProgramEdition);
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡MCU固件版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_McuProgramEdition"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_McuProgramEdition(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int sender_McuProgramEdition, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value;
            // Encoding and addressing mirror SetSender_McuProgramLength, with the edition address
            // and occupancy instead.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out value, AddressMapping.Sender_McuProgramEditionOccupancy, sender_McuProgramEdition);
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramEditionAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramEditionAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.Sender_McuProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/Mcu ProgramRemarks

        /// <summary>
        /// 读取接收卡MCU固件备注
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_McuProgramRemarks(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramRemarksAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramRemarksAddr);

            // The remarks are read as a byte block of Sender_McuProgramRemarksOccupancy length
            // rather than as a number.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_McuProgramRemarksOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡MCU固件备注
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_McuProgramRemarks"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseSender_McuProgramRemarks(PackageRequestReadData pack, out Byte[] sender_McuProgramRemarks, out int length)
        {
            // On failure the caller gets a null array and a zero length, so both must be guarded
            // before use.
            sender_McuProgramRemarks = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_McuProgramRemarksOccupancy))
            {
                return false;
            }
            else
            {
                // ParseBytes supplies the payload bytes. length is then set to the occupancy
                // constant rather than measured from the array, so it reports the region size.
                TGProtocolParser.ParseBytes(pack, out sender_McuProgramRemarks);
                length = AddressMapping.Sender_McuProgramRemarksOccupancy;
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡MCU固件备注
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_McuProgramRemarks"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_McuProgramRemarks(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] sender_McuProgramRemarks, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramRemarksAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramRemarksAddr);
            // The remarks bytes are written raw with no encoding. The declared length is
            // Sender_McuProgramRemarksOccupancy whatever the array's actual length is, so the
            // caller is responsible for sizing it.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, sender_McuProgramRemarks, AddressMapping.Sender_McuProgramRemarksOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/Mcu

        /// <summary>
        /// 读取接收卡MCU固件
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="fileName"></param>
        /// <param name="fileLength"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadFile ReadSender_Mcu(string portName, byte addr, int timeout, string tag, string fileName, int fileLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The firmware file read starts at Sender_McuProgramLengthAddr, the same address used
            // for the length register, and SetSender_Mcu starts its write there too.
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramLengthAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramLengthAddr);

            // PackageRequestReadFile takes the expected byte count fileLength and a target
            // fileName in place of an occupancy. fileLength can be obtained first through
            // ReadSender_McuProgramLength and ParseSender_McuProgramLength.
            PackageRequestReadFile pack = new PackageRequestReadFile(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, fileLength, fileName, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡MCU固件
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool ParseSender_Mcu(PackageRequestReadFile pack, out string fileName)
        {
            fileName = "";
            // Success depends only on whether a file exists at pack.FileNameWithPath. The file's
            // size and content are not compared with fileLength here.
            if (!System.IO.File.Exists(pack.FileNameWithPath))
            {
                return false;
            }
            else
            {
                // The full path stored in the package is returned, not the bare fileName given to
                // ReadSender_Mcu.
                fileName = pack.FileNameWithPath;
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡MCU固件 下载到TMC2S100
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="fileName"></param>
        /// <param name="offset"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteFile SetSender_Mcu(string portName, byte addr, int timeout, string tag, bool bBroadcast, string fileName, int offset, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramLengthAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramLengthAddr);
            // The file name and offset are passed straight to PackageRequestWriteFile along with
            // the shared start address. No occupancy is given, unlike the register writes.
            PackageRequestWriteFile pack = new PackageRequestWriteFile(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, bBroadcast, fileName, offset, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/McuProgramInfo
        /// <summary>
        /// 读取接收卡MCU固件Info
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_McuProgramInfo(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramInfoAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramInfoAddr);

            // The info region is read as a byte block of Sender_McuProgramInfoOccupancy length, in
            // the same way as the remarks.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_McuProgramInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡MCU固件Info
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_McuProgramRemarks"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseSender_McuProgramInfo(PackageRequestReadData pack, out Byte[] sender_McuProgramRemarks, out int length)
        {
            sender_McuProgramRemarks = null;
            length = 0;
            // The output named sender_McuProgramRemarks receives the info region bytes here, and
            // length becomes Sender_McuProgramInfoOccupancy on success.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_McuProgramInfoOccupancy))
            {
                return false;
            }
            else
            {
                TGProtocolParser.ParseBytes(pack, out sender_McuProgramRemarks);
                length = AddressMapping.Sender_McuProgramInfoOccupancy;
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡Info
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_McuProgramRemarks"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_McuProgramInfo(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] sender_McuProgramRemarks, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuProgramInfoAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuProgramInfoAddr);
            // The caller's info bytes are written raw, and the declared length is always
            // Sender_McuProgramInfoOccupancy.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, sender_McuProgramRemarks, AddressMapping.Sender_McuProgramInfoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/Mcu Reset
        /// <summary>
        /// 设置接收卡MCU复位
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_Reset(string portName, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The reset payload is a single zero byte, and both overloads send that same byte.
            byte[] value = new byte[1] { 0 };
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuResetAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuResetAddr);
            // This overload fixes every target: card 0xFF, port 0xFF, scan board 0xFFFF, and
            // bBroadcast true. The caller supplies no address at all.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, 0xFF, 0, 0xFF, 0xFFFF, addrHigh, addrLow, 0, timeout, tag, true, value, AddressMapping.Sender_McuResetOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// In this overload the caller picks the card addr and the broadcast flag, while port and
        /// scan board stay 0xFF and 0xFFFF. Its parameters run timeout, bBroadcast, tag, which is a
        /// different order from the read and write methods above.
        /// </summary>
        public static PackageRequestWriteData SetSender_Reset(string portName, byte addr, int timeout, bool bBroadcast, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value = new byte[1] { 0 };
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuResetAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuResetAddr);
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0xFF, 0xFFFF, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.Sender_McuResetOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 设置链路握手
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_EncryptHandShake(string portName, byte addr, int timeout, bool bBroadcast, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuEncryptHandShakeAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuEncryptHandShakeAddr);
            // The payload is the class member EncryptHandShakeData rather than a parameter. Port
            // and scan board are both 0xFF here, whereas the reset passes 0xFFFF for the scan
            // board.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0xFF, 0xFF, addrHigh, addrLow, 0, timeout, tag, bBroadcast, EncryptHandShakeData, AddressMapping.Sender_McuEncryptHandShakeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/Mcu UpdateProgrammFinate
        /// <summary>
        /// 设置升级结束状态
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="updateFinishData">0x00为“out_code_flash失败”，0x01为“out_code_flash成功”</param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_McuUpdateProgrammFinish(string portName, byte addr, int timeout, bool bBroadcast, string tag, BeginPackageRequestEventHandler beginRequestEvent, byte updateFinishData, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The status byte is sent as given, with no range check. In the parameter list,
            // beginRequestEvent comes before updateFinishData, and recvReplyEvent comes last.
            byte[] value = new byte[1] { updateFinishData };
            ushort addrHigh = (ushort)(AddressMapping.Sender_McuUpdateProgrammFinishAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_McuUpdateProgrammFinishAddr);
            // The targeting matches the handshake: port 0xFF and scan board 0xFF, with the card
            // and broadcast flag taken from the caller.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0xFF, 0xFF, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.Sender_McuUpdateProgrammFinishOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/FPGA ProgramLength
        /// <summary>
        /// 读取扫描板FPGA固件长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_FPGAProgramLength(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_FPGAProgramLengthAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_FPGAProgramLengthAddr);

            // The FPGA program length gets its own register, separate from the MCU length, but the
            // same read and parse pattern applies.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_FPGAProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析扫描板FPGA固件长度
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_FPGAProgramLength"></param>
        /// <returns></returns>
        public static bool ParseSender_FPGAProgramLength(PackageRequestReadData pack, out int sender_FPGAProgramLength)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_FPGAProgramLengthOccupancy))
            {
                sender_FPGAProgramLength = 0;
                return false;
            }
            else
            {
                // ParseData decodes the FPGA length into an int once the occupancy check has
                // passed.
                TGProtocolParser.ParseData(pack, out sender_FPGAProgramLength);
                return true;
            }
        }

        /// <summary>
        /// 设置扫描板FPGA固件长度
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_FPGAProgramLength"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_FPGAProgramLength(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int sender_FPGAProgramLength, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value;
            // The length is encoded to Sender_FPGAProgramLengthOccupancy bytes, the length the
            // package declares.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out value, AddressMapping.Sender_FPGAProgramLengthOccupancy, sender_FPGAProgramLength);
            ushort addrHigh = (ushort)(AddressMapping.Sender_FPGAProgramLengthAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_FPGAProgramLengthAddr);
            // portAddr and scanBoardAddr are forwarded here, as in the MCU setters.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.Sender_FPGAProgramLengthOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/FPGA ProgramEdition
        /// <summary>
        /// 读取接收卡FPGA固件版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_FPGAProgramEdition(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_FPGAProgramEditionAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_FPGAProgramEditionAddr);

            // The FPGA edition is read with Sender_FPGAProgramEditionOccupancy, which
            // ParseSender_FPGAProgramEdition checks against.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_FPGAProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡FPGA固件版本
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_FPGAProgramEdition"></param>
        /// <returns></returns>
        public static bool ParseSender_FPGAProgramEdition(PackageRequestReadData pack, out int sender_FPGAProgramEdition)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_FPGAProgramEditionOccupancy))
            {
                sender_FPGAProgramEdition = 0;
                return false;
            }
            else
            {
                // The edition is returned as one int decoded by ParseData.
                TGProtocolParser.ParseData(pack, out sender_FPGAProgramEdition);
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡FPGA固件版本
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_FPGAProgramEdition"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_FPGAProgramEdition(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, int sender_FPGAProgramEdition, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] value;
            // The value is packed to Sender_FPGAProgramEditionOccupancy, the same length the
            // packet declares.
            TGProtocolParser.PatchDataWithoutUnLockCodes(out value, AddressMapping.Sender_FPGAProgramEditionOccupancy, sender_FPGAProgramEdition);
            ushort addrHigh = (ushort)(AddressMapping.Sender_FPGAProgramEditionAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_FPGAProgramEditionAddr);
            // The address halves and the forwarded portAddr and scanBoardAddr follow the same
            // layout as the other FPGA setters.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, value, AddressMapping.Sender_FPGAProgramEditionOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #region Sender/FPGA ProgramInfo

        /// <summary>
        /// 读取接收卡FPGA固件备注
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_FPGAProgramRemarks(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_FPGAProgramRemarksAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_FPGAProgramRemarksAddr);

            // The FPGA remarks are read as a byte block of Sender_FPGAProgramRemarksOccupancy
            // length.
            PackageRequestReadData pack = new PackageRequestReadData(portName, ComputerAddr, addr, 0, 0, 0, addrHigh, addrLow, 0, timeout, tag, AddressMapping.Sender_FPGAProgramRemarksOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 解析接收卡FPGA固件备注
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sender_FPGAProgramRemarks"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseSender_FPGAProgramRemarks(PackageRequestReadData pack, out Byte[] sender_FPGAProgramRemarks, out int length)
        {
            sender_FPGAProgramRemarks = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_FPGAProgramRemarksOccupancy))
            {
                return false;
            }
            else
            {
                // length is the occupancy constant, not the array's measured length, as in the MCU
                // remarks parser.
                TGProtocolParser.ParseBytes(pack, out sender_FPGAProgramRemarks);
                length = AddressMapping.Sender_FPGAProgramRemarksOccupancy;
                return true;
            }
        }

        /// <summary>
        /// 设置接收卡FPGA固件备注
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBoardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sender_FPGAProgramRemarks"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_FPGAProgramRemarks(string portName, byte addr, byte portAddr, ushort scanBoardAddr, int timeout, string tag, bool bBroadcast, byte[] sender_FPGAProgramRemarks, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            ushort addrHigh = (ushort)(AddressMapping.Sender_FPGAProgramRemarksAddr >> 16);
            ushort addrLow = (ushort)(AddressMapping.Sender_FPGAProgramRemarksAddr);
            // The FPGA remarks are written raw with a fixed declared length of
            // Sender_FPGAProgramRemarksOccupancy, so the caller's array must already fit that
            // region.
            PackageRequestWriteData pack = new PackageRequestWriteData(portName, ComputerAddr, addr, 0, portAddr, scanBoardAddr, addrHigh, addrLow, 0, timeout, tag, bBroadcast, sender_FPGAProgramRemarks, AddressMapping.Sender_FPGAProgramRemarksOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        #endregion
    }
}
