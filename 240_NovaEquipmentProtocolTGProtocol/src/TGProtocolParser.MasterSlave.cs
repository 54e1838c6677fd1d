/*
 * Builds TG protocol request packages for one device register at a time and decodes the matching
 * replies: audio control, source type, DVI mode, IO control, ambient brightness, ambient colour
 * temperature, serdes, DVI signal presence, master/backup state, DVI field rates and hold time.
 * Each Read method makes a PackageRequestReadData for a fixed AddressMapping address and byte
 * count. Its Parse partner first checks the reply with IsPackageIntegrated against that same
 * count, then decodes pack.Data. Each Set method encodes a value into bytes and wraps it in a
 * PackageRequestWriteData. The only shared inputs are ComputerAddr and the AddressMapping
 * constants, so calls can be made in any order, and the two callbacks are handed to each package
 * as given.
 */
using System;
namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// 初始化请求包
        /// ReadAudioControl
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadAudioControl(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The 32-bit register address is split into two 16-bit halves, and every method here
            // uses the same pattern: addrL takes the upper half and addrH the lower. For example,
            // an address of 0x12345678 gives addrL = 0x1234 and addrH = 0x5678, passed to the
            // package constructor in that order.
            ushort addrL = (ushort)(AddressMapping.AudioControlAddr >> 16);
            ushort addrH = (ushort)AddressMapping.AudioControlAddr;
            // ComputerAddr is the source address and the caller's addr is the target. The byte
            // count is AudioControlOccupancy, the same count ParseAudioControl later requires, so
            // the two must stay in step.
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.AudioControlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="audioControl"></param>
        /// <returns></returns>
        public static bool ParseAudioControl(Message.Common.PackageRequestReadData pack, out int audioControl)
        {
            // A reply that fails the completeness check for AudioControlOccupancy bytes yields 0
            // and false. Callers must test the return value, because 0 is also a value the device
            // can report.
            if (!IsPackageIntegrated(pack, AddressMapping.AudioControlOccupancy))
            {
                audioControl=0;
                return false;
            }
            // ParseData turns the reply payload into a single int. No range check is made, so any
            // value the device sends is passed through.
            ParseData(pack, out audioControl);
            return true;
        }


        /// <summary>
        /// 设置音源切换模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="audioControl"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetAudioControl
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, int audioControl,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] audioControlBytes;
            // PatchDataWithoutUnLockCodes encodes the int into a byte array of
            // AudioControlOccupancy bytes. Reads and writes therefore use the same width at the
            // same address, AudioControlAddr.
            PatchDataWithoutUnLockCodes(out audioControlBytes, AddressMapping.AudioControlOccupancy, audioControl);
            ushort addrL = (ushort)(AddressMapping.AudioControlAddr >> 16);
            ushort addrH = (ushort)AddressMapping.AudioControlAddr;
            // The write package takes the encoded bytes, their declared length and bBroadcast. It
            // is built only here and returned unsent.
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, audioControlBytes, AddressMapping.AudioControlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析音源模式查询命令回复
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="audioCtrlMode"></param>
        /// <returns></returns>
        public static bool ParseAudioControl(Message.Common.PackageRequestReadData pack, out SyveTra.GigabitSystem.Common.AudioControlMode audioCtrlMode)
        {
            // The out value is set to NONE before any check, so every return path leaves it
            // assigned. This includes an incomplete package and an undefined numeric value.
            audioCtrlMode = SyveTra.GigabitSystem.Common.AudioControlMode.NONE;
            if (!IsPackageIntegrated(pack, AddressMapping.AudioControlOccupancy))
            {
                return false;
            }
            int audioControl = 0;

            ParseData(pack, out audioControl);
            // Enum.Parse on a numeric string succeeds even when no member has that value. For
            // example, "7" yields an enum holding 7 whether or not 7 is defined, which is why the
            // IsDefined test follows.
            object audioCtrlModeObj = Enum.Parse(typeof(SyveTra.GigabitSystem.Common.AudioControlMode), audioControl.ToString());
            // Only values that match a declared AudioControlMode member are accepted. Any other
            // number from the device returns false, and audioCtrlMode stays NONE.
            if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.AudioControlMode), audioCtrlModeObj))
            {
                audioCtrlMode = (SyveTra.GigabitSystem.Common.AudioControlMode)audioCtrlModeObj;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置音源切换模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="audioCtrlMode"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetAudioControl
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, SyveTra.GigabitSystem.Common.AudioControlMode audioCtrlMode,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] audioControlBytes = null;
            // The enum is cast to its numeric value and encoded exactly as the int overload does.
            // Both SetAudioControl overloads therefore produce identical bytes for the same
            // number.
            PatchDataWithoutUnLockCodes(out audioControlBytes, AddressMapping.AudioControlOccupancy, (int)audioCtrlMode);
            ushort addrL = (ushort)(AddressMapping.AudioControlAddr >> 16);
            ushort addrH = (ushort)AddressMapping.AudioControlAddr;
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, audioControlBytes, AddressMapping.AudioControlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 发送卡读取
        /// ReadSourceType
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData Sender_ReadActiveSourceType(String portName, byte addr, int timeout, String tag,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads from ActiveSourceTypeAddr, with ActiveSourceTypeOccupancy as the byte count.
            ushort addrL = (ushort)(AddressMapping.ActiveSourceTypeAddr >> 16);
            ushort addrH = (ushort)AddressMapping.ActiveSourceTypeAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.ActiveSourceTypeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 发送卡解析
        /// ParseSourceType
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="sourceMode"></param>
        /// <returns></returns>
        public static bool Sender_ParseActiveSourceType(Message.Common.PackageRequestReadData pack, out SyveTra.GigabitSystem.Common.SourceSelectMode sourceMode)
        {
            // HDMI is the default even when parsing fails, so the returned bool, not the mode,
            // tells whether the value came from the device.
            sourceMode = SyveTra.GigabitSystem.Common.SourceSelectMode.HDMI;
            if (!IsPackageIntegrated(pack, AddressMapping.ActiveSourceTypeOccupancy))
            {
                return false;
            }
            int tempSourceMode = 0;

            ParseData(pack, out tempSourceMode);
            // The same numeric-string parse as the audio mode: Enum.Parse accepts any integer, and
            // IsDefined then rejects values with no SourceSelectMode member.
            object sourceModeObj = Enum.Parse(typeof(SyveTra.GigabitSystem.Common.SourceSelectMode), tempSourceMode.ToString());
            if (Enum.IsDefined(typeof(SyveTra.GigabitSystem.Common.SourceSelectMode), sourceModeObj))
            {
                sourceMode = (SyveTra.GigabitSystem.Common.SourceSelectMode)sourceModeObj;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 发送卡设置信号源
        /// SetSourseType
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="sourceMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData Sender_SetSourceType
             (String portName, byte addr, int timeout, String tag, bool bBroadcast, SyveTra.GigabitSystem.Common.SourceSelectMode sourceMode,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] sourceTypeBytes = null;
            // The payload width comes from AudioControlOccupancy. The package declares
            // SetSourceTypeAddrOccupancy and targets SetSourceTypeAddr, which is a different
            // address from the ActiveSourceTypeAddr that Sender_ReadActiveSourceType reads.
            PatchDataWithoutUnLockCodes(out sourceTypeBytes, AddressMapping.AudioControlOccupancy, (int)sourceMode);
            ushort addrL = (ushort)(AddressMapping.SetSourceTypeAddr >> 16);
            ushort addrH = (ushort)AddressMapping.SetSourceTypeAddr;
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, sourceTypeBytes, AddressMapping.SetSourceTypeAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        /// <summary>
        /// 发送卡查询DVI模式
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData Sender_ReadDVIModeSettingType(String portName, byte addr, int timeout, String tag,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads DVIModeSettingAddr, with DVIModeSettingAddrOccupancy as the byte count.
            ushort addrL = (ushort)(AddressMapping.DVIModeSettingAddr >> 16);
            ushort addrH = (ushort)AddressMapping.DVIModeSettingAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.DVIModeSettingAddrOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析DVI模式设置回复包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="dVIMode_4KType"></param>
        /// <returns></returns>
        public static bool Sender_ParseReadDVIModeType(Message.Common.PackageRequestReadData pack, out SyveTra.GigabitSystem.Common.DVIMode_4K dVIMode_4KType)
        {
            // Auto is both the starting value and the result for every complete reply other than
            // the one special code tested below.
            dVIMode_4KType = SyveTra.GigabitSystem.Common.DVIMode_4K.Auto;
            // Completeness is judged against AddressMapping.ActiveSourceTypeOccupancy, so changing
            // that constant also changes which replies this parser accepts.
            if (!IsPackageIntegrated(pack, AddressMapping.ActiveSourceTypeOccupancy))
            {
                return false;
            }
            int tempdVIMode_4KType = 0;

            ParseData(pack, out tempdVIMode_4KType);
            // Only the exact value 0xA8 is mapped to NoSignal. Every other decoded value,
            // including 0, leaves the result at Auto.
            if (tempdVIMode_4KType == 0xA8)
            {
                dVIMode_4KType = SyveTra.GigabitSystem.Common.DVIMode_4K.NoSignal;
            }
            // Once the package passes the completeness check, the method returns true whatever the
            // decoded value was.
            return true;
        }


        /// <summary>
        /// 初始化请求包
        /// ReadIoControl
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadIoControl(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads IoControlAddr, with IoControlOccupancy as the byte count. ParseIoControl
            // checks the reply against that same count.
            ushort addrL = (ushort)(AddressMapping.IoControlAddr >> 16);
            ushort addrH = (ushort)AddressMapping.IoControlAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.IoControlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="ioControl"></param>
        /// <returns></returns>
        public static bool ParseIoControl(Message.Common.PackageRequestReadData pack, out int ioControl)
        {
            // An incomplete reply gives ioControl = 0 and false. As with audio control, 0 alone
            // does not show failure.
            if (!IsPackageIntegrated(pack, AddressMapping.IoControlOccupancy))
            {
                ioControl=0;
                return false;
            }
            // The decoded int is returned as is. No bits are interpreted here.
            ParseData(pack, out ioControl);
            return true;
        }
        /// <summary>
        /// 设置IO
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="ioControl"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetIoControl
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, int ioControl,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] ioControlBytes;
            // Encodes ioControl into IoControlOccupancy bytes, so it matches the width that
            // ReadIoControl asks for.
            PatchDataWithoutUnLockCodes(out ioControlBytes, AddressMapping.IoControlOccupancy, ioControl);
            ushort addrL = (ushort)(AddressMapping.IoControlAddr >> 16);
            ushort addrH = (ushort)AddressMapping.IoControlAddr;
            // Writes to the same IoControlAddr that ReadIoControl reads from, using the encoded
            // bytes and bBroadcast.
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, ioControlBytes, AddressMapping.IoControlOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        #region 亮度查询
        /// <summary>
        /// 初始化请求包
        /// 查询亮度原始值
        /// ReadSenderBrightness
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadSenderBrightnessLux(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads BrightnessAddr, with BrightnessOccupancy as the byte count.
            // ParseSenderBrightnessLux reads pack.Data[0] and pack.Data[1] directly, so it relies
            // on at least two bytes coming back.
            ushort addrL = (ushort)(AddressMapping.BrightnessAddr >> 16);
            ushort addrH = (ushort)AddressMapping.BrightnessAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.BrightnessOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// 亮度原始值
        /// ParseSenderBrightness
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="valueInf"></param>
        /// <returns></returns>
        public static bool ParseSenderBrightnessLux(Message.Common.PackageRequestReadData pack, out SyveTra.GigabitSystem.Common.ValueInfo valueInf)
        {
            // A fresh ValueInfo is created first, so the out value is never null, even when the
            // package is rejected.
            valueInf = new SyveTra.GigabitSystem.Common.ValueInfo();
            if (!IsPackageIntegrated(pack, AddressMapping.BrightnessOccupancy))
            {
                return false;
            }
            int holdTime = 0;

            ParseData(pack, out holdTime);

            //高位1，为已检测到环境光
            if (((pack.Data[1] >> 7) == 1))
            {
                valueInf.IsValid = true;
                // The low 7 bits of Data[1] form the high byte and Data[0] the low byte of a
                // 15-bit raw value. For example, Data[1] = 0x81 and Data[0] = 0x10 give ((0x81 &
                // 127) << 8) + 0x10 = 256 + 16 = 272.
                valueInf.Value = ((pack.Data[1] & 127) << 8) + pack.Data[0];
                // The raw value is doubled, so the example above is stored as 544. The largest
                // possible result is 32767 * 2 = 65534.
                valueInf.Value = valueInf.Value * 2;
                return true;
            }
            else
            {
                // When the top bit of Data[1] is clear, IsValid is false and Value keeps its
                // default. The method still returns true, because the package itself was complete;
                // the bool reports package completeness, not whether a reading exists.
                valueInf.IsValid = false;
                return true;
            }
        }

        #endregion

        #region 环境色温
        /// <summary>
        /// 初始化请求包
        /// 查询RTCO环境色温
        /// ReadRtco
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadRtco(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads RtcoAddr, with RtcoOccupancy as the byte count. The reply is kept as raw bytes
            // rather than decoded to a number.
            ushort addrL = (ushort)(AddressMapping.RtcoAddr >> 16);
            ushort addrH = (ushort)AddressMapping.RtcoAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.RtcoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// 环境色温
        /// ParseRtco
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="rtco"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool ParseRtco(Message.Common.PackageRequestReadData pack, out byte[] rtco, out int length)
        {
            // Both out values are cleared first, so a rejected package returns null and 0.
            rtco = null;
            length = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.RtcoOccupancy))
            {
                return false;
            }
            // ParseBytes copies the payload into a byte array, with no interpretation of its
            // contents.
            ParseBytes(pack, out rtco);
            // The reported length is the fixed RtcoOccupancy constant, not a value read from the
            // array.
            length = AddressMapping.RtcoOccupancy;
            return true;
        }
        /// <summary>
        /// 设置环境色温
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="rtco"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetRtco
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, byte[] rtco,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The caller's array must be exactly RtcoOccupancy bytes long, or the method returns
            // null instead of a package. A null rtco throws NullReferenceException on the Length
            // access.
            if (rtco.Length != AddressMapping.RtcoOccupancy)
            {
                return null;
            }
            byte[] rtcoBytes;
            // PatchBytesWithoutUnlockCodes puts the caller's bytes into the outgoing buffer, which
            // is also sized by RtcoOccupancy.
            PatchBytesWithoutUnlockCodes(out rtcoBytes, rtco, AddressMapping.RtcoOccupancy);
            ushort addrL = (ushort)(AddressMapping.RtcoAddr >> 16);
            ushort addrH = (ushort)AddressMapping.RtcoAddr;
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, rtcoBytes, AddressMapping.RtcoOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion

        /// <summary>
        /// 初始化请求包
        /// ReadSerdesEnable
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadIsSerdes(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads SerdesEnableAddr, with SerdesEnableOccupancy as the byte count.
            ushort addrL = (ushort)(AddressMapping.SerdesEnableAddr >> 16);
            ushort addrH = (ushort)AddressMapping.SerdesEnableAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.SerdesEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="IsSerdes"></param>
        /// <returns></returns>
        public static bool ParseIsSerdes(Message.Common.PackageRequestReadData pack, out bool IsSerdes)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.SerdesEnableOccupancy))
            {
                IsSerdes = false;
                return false;
            }
            // Only the first payload byte is examined. 0x00 means false and any other value, such
            // as 0x01 or 0xFF, means true. Any further bytes are ignored.
            if (pack.Data[0] == 0x00)
            {
                IsSerdes = false;
            }
            else
            {
                IsSerdes = true;
            }
            return true;
        }
        /// <summary>
        /// 设置串行
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="IsSerdes"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetIsSerdes
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, bool IsSerdes,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The array is zero-filled at SerdesEnableOccupancy bytes. Only index 0 is set below,
            // so any later bytes are always sent as zero.
            byte[] serdesEnableBytes = new byte[AddressMapping.SerdesEnableOccupancy];

            if (IsSerdes)
                serdesEnableBytes[0] = 0x01;
            else
                serdesEnableBytes[0] = 0x00;

            // Writes to the same SerdesEnableAddr that ReadIsSerdes reads from, so a read right
            // after a write should reflect the new first byte.
            ushort addrL = (ushort)(AddressMapping.SerdesEnableAddr >> 16);
            ushort addrH = (ushort)AddressMapping.SerdesEnableAddr;
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, serdesEnableBytes, AddressMapping.SerdesEnableOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }


        #region DVI是否准备
        /// <summary>
        /// 初始化请求包
        /// ReadIsHasDVI
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadIsHasDVI(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads IsHasDVISignalAddr, with IsHasDVISignalOccupancy as the byte count. There is
            // no write counterpart here.
            ushort addrL = (ushort)(AddressMapping.IsHasDVISignalAddr >> 16);
            ushort addrH = (ushort)AddressMapping.IsHasDVISignalAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.IsHasDVISignalOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="isHasDVI"></param>
        /// <returns></returns>
        public static bool ParseIsHasDVI(Message.Common.PackageRequestReadData pack, out bool isHasDVI)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.IsHasDVISignalOccupancy))
            {
                isHasDVI = false;
                return false;
            }
            // As with serdes, only the first byte decides the result: zero gives false and any
            // non-zero value gives true.
            if (pack.Data[0] == 0x00)
            {
                isHasDVI = false;
            }
            else
            {
                isHasDVI = true;
            }
            return true;
        }

        #endregion



        #region 主备机
        /// <summary>
        /// 初始化请求包
        /// 读取主备机状态
        /// ReadMasterOrSlave
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadMasterOrSlave(String portName, byte addr, int timeout, String tag,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads MasterOrSlaveAddr, with MasterOrSlaveOccupancy as the byte count. The reply is
            // handed back as raw bytes.
            ushort addrL = (ushort)(AddressMapping.MasterOrSlaveAddr >> 16);
            ushort addrH = (ushort)AddressMapping.MasterOrSlaveAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.MasterOrSlaveOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// 解析读取主备机状态
        /// ParseMasterOrSlave
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="masterOrSlave"></param>
        /// <returns></returns>
        public static bool ParseMasterOrSlave(Message.Common.PackageRequestReadData pack, out byte[] masterOrSlave)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.MasterOrSlaveOccupancy))
            {
                masterOrSlave = null;
                return false;
            }
            // Array.Clone gives the caller its own byte array, so changing the returned bytes does
            // not alter pack.Data.
            masterOrSlave = (byte[])pack.Data.Clone();

            return true;
        }
        /// <summary>
        /// 设置主备机
        /// SetMaster
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="masterOrSlaveBytes"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetMasterOrSlave
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, byte[] masterOrSlaveBytes,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The caller's bytes go out unchecked, but the package declares MasterOrSlaveOccupancy
            // as the length. The caller must supply an array of that size, laid out as
            // ReadMasterOrSlave returns it.
            ushort addrL = (ushort)(AddressMapping.MasterOrSlaveAddr >> 16);
            ushort addrH = (ushort)AddressMapping.MasterOrSlaveAddr;
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, masterOrSlaveBytes, AddressMapping.MasterOrSlaveOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #region 地址还原
        /// <summary>
        /// 初始化请求包
        /// 读取主备机状态(新)
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadMasterOrSlaveNext(String portName, byte addr, int timeout, String tag,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // This differs from ReadMasterOrSlave only in the address, MasterOrSlaveNewAddr. Both
            // use the same MasterOrSlaveOccupancy byte count.
            ushort addrL = (ushort)(AddressMapping.MasterOrSlaveNewAddr >> 16);
            ushort addrH = (ushort)AddressMapping.MasterOrSlaveNewAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.MasterOrSlaveOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// 解析读取主备机状态(新)
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="masterOrSlave"></param>
        /// <returns></returns>
        public static bool ParseMasterOrSlaveNext(Message.Common.PackageRequestReadData pack, out byte[] masterOrSlave)
        {
            if (!IsPackageIntegrated(pack, AddressMapping.MasterOrSlaveOccupancy))
            {
                masterOrSlave = null;
                return false;
            }
            // A cloned copy of the payload, as in ParseMasterOrSlave, so the caller may modify it
            // freely.
            masterOrSlave = (byte[])pack.Data.Clone();

            return true;
        }
        /// <summary>
        /// 设置主备机(新)
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="masterOrSlaveBytes"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetMasterOrSlaveNext
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, byte[] masterOrSlaveBytes,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Writes the caller's bytes to MasterOrSlaveNewAddr with MasterOrSlaveOccupancy as the
            // length. The same sizing rule applies as in SetMasterOrSlave.
            ushort addrL = (ushort)(AddressMapping.MasterOrSlaveNewAddr >> 16);
            ushort addrH = (ushort)AddressMapping.MasterOrSlaveNewAddr;
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, masterOrSlaveBytes, AddressMapping.MasterOrSlaveOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        /// <summary>
        /// 初始化请求包
        /// 读取主备机状态(发送卡所有数据)
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadMasterOrSlaveAllData(String portName, byte addr, int timeout, String tag,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads a block of Sender_AllDataSpaceOccupancy bytes starting at Sender_AllDataAddr,
            // from which ParseMasterOrSlaveAllData picks out two fixed ranges.
            ushort addrL = (ushort)(AddressMapping.Sender_AllDataAddr >> 16);
            ushort addrH = (ushort)AddressMapping.Sender_AllDataAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.Sender_AllDataSpaceOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// 解析读取主备机状态 (发送卡所有数据)
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="masterOrSlave"></param>
        /// <returns></returns>
        public static bool ParseMasterOrSlaveAllData(Message.Common.PackageRequestReadData pack, out byte[] masterOrSlave)
        {
            // The parser indexes up to pack.Data[154], so it relies on the completeness check
            // ensuring that at least 155 bytes are present.
            if (!IsPackageIntegrated(pack, AddressMapping.Sender_AllDataSpaceOccupancy))
            {
                masterOrSlave = null;
                return false;
            }
            // The 8-byte result holds payload bytes 23 to 26 at indices 0 to 3, and bytes 151 to
            // 154 at indices 4 to 7, in their original order.
            masterOrSlave = new byte[8];
            //旧地址
            masterOrSlave[0] = pack.Data[23];
            masterOrSlave[1] = pack.Data[24];
            masterOrSlave[2] = pack.Data[25];
            masterOrSlave[3] = pack.Data[26];
            //新地址
            masterOrSlave[4] = pack.Data[151];
            masterOrSlave[5] = pack.Data[152];
            masterOrSlave[6] = pack.Data[153];
            masterOrSlave[7] = pack.Data[154];

            return true;
        } 
        #endregion

        /// <summary>
        /// 设置主备机(特殊命令，用于主备机与e文件中的状态不一致时候)
        /// SetMaster
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="portIndex"></param>
        /// <param name="isMastor"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetMasterOrSlave
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, int portIndex, bool isMastor,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent,
            bool needLog = false, String logName = "MasterOrBackUpSateConfig")
        {
            // Picks the base register address for the requested port. The tests run in the order
            // 32-port, 16-port, then new-port threshold, and the first threshold that portIndex
            // reaches selects the base. Below all of them, MasterOrSlaveAddr stays.
            uint addr4Byte = AddressMapping.MasterOrSlaveAddr;
            if (portIndex >= AddressMapping.New32PortOccupancy)
            {
                addr4Byte = AddressMapping.MasterOrSlaveNew32Addr;
            }
            else if (portIndex >= AddressMapping.New16PortOccupancy)
            {
                addr4Byte = AddressMapping.MasterOrSlaveNew16Addr;
            }
            else if (portIndex >= AddressMapping.NewPortOccupancy)
            {
                addr4Byte = AddressMapping.MasterOrSlaveNewAddr;
            }

            // Adds a port offset to the base. Ports 0 to 3 add 0 to 3, ports 4 to 7 add 0 to 3
            // again, and ports 8 to 15 add 0 to 7. Any other index adds portIndex - 16. For
            // example, portIndex 5 gives base + 1, 12 gives base + 4, and 20 also gives base + 4.
            switch (portIndex)
            {
                case 0:
                    addr4Byte = addr4Byte;
                    break;
                case 1:
                    addr4Byte = addr4Byte + 1;
                    break;
                case 2:
                    addr4Byte = addr4Byte + 2;
                    break;
                case 3:
                    addr4Byte = addr4Byte + 3;
                    break;
                case 4:
                    addr4Byte = addr4Byte;
                    break;
                case 5:
                    addr4Byte = addr4Byte + 1;
                    break;
                case 6:
                    addr4Byte = addr4Byte + 2;
                    break;
                case 7:
                    addr4Byte = addr4Byte + 3;
                    break;
                case 8:
                    addr4Byte = addr4Byte;
                    break;
                case (9):
                    addr4Byte = addr4Byte + 1;
                    break;
                case (10):
                    addr4Byte = addr4Byte + 2;
                    break;
                case (11):
                    addr4Byte = addr4Byte + 3;
                    break;
                case (12):
                    addr4Byte = addr4Byte + 4;
                    break;
                case (13):
                    addr4Byte = addr4Byte + 5;
                    break;
                case (14):
                    addr4Byte = addr4Byte + 6;
                    break;
                case (15):
                    addr4Byte = addr4Byte + 7;
                    break;
                default:
                    addr4Byte = addr4Byte + (uint)(portIndex - 16 * 1);
                    break;
            }


            // One state byte is sent: 0x80 by default, replaced by 0x00 when isMastor is true.
            byte[] masterOrSlaveBytes = new byte[1];
            masterOrSlaveBytes[0] = 0x80;
            if (isMastor)
            {
                masterOrSlaveBytes[0] = 0x00;
            }

            // The computed per-port address is split the same way as the fixed ones: addrL takes
            // the upper 16 bits and addrH the lower 16.
            ushort addrL = (ushort)(addr4Byte >> 16);
            ushort addrH = (ushort)addr4Byte;

            // Logging runs only when needLog is true. It records the chosen address as eight hex
            // digits and the state byte as two, written to the file named by logName.
            if (needLog)
                WriteLog(string.Format("TGProtocolParser->SetMasterOrSlave ：tag={0},portName={1},addr={2},isMastor={3},portIndex={4},masterAddr={5},masterOrSlaveBytes={6}", tag, portName, addr, isMastor, portIndex, addr4Byte.ToString("X8"), masterOrSlaveBytes[0].ToString("X2")), logName);
            // The payload is one byte, while the declared length is MasterOrSlaveSetOccupancy.
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, masterOrSlaveBytes, AddressMapping.MasterOrSlaveSetOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }

        #region 写入本地Log
        /// <summary>
        /// Appends one timestamped message to a per-day log file under the process's current
        /// directory. Any exception in creating, opening or writing the file is caught and
        /// discarded, so a logging failure never reaches callers such as SetMasterOrSlave.
        /// </summary>
        public static void WriteLog(string ex, string LogAddress = "")
        {

            //判断是否存在日志文件夹，没有则创建
            try
            {
                // A null name is replaced by an empty string so the path concatenation below
                // always works on a string.
                if (LogAddress == null)
                    LogAddress = "";
                #region TGLog
                // Each day gets its own folder, log\yyyy-MM-dd, under
                // Environment.CurrentDirectory. It is created on demand, so the first write of a
                // day makes it.
                if (!System.IO.Directory.Exists(System.Environment.CurrentDirectory + "\\log" + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + "\\"))
                    System.IO.Directory.CreateDirectory(System.Environment.CurrentDirectory + "\\log" + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + "\\");
                // LogAddress is reused to hold the full file path, which is the folder plus the
                // given name plus ".log".
                LogAddress = System.Environment.CurrentDirectory + "\\log" + "\\" + System.DateTime.Now.ToString("yyyy-MM-dd") + "\\" + LogAddress + ".log";
                #endregion
                // The second argument, true, opens the file in append mode, so earlier entries are
                // kept and a missing file is created.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(LogAddress, true);
                // Each entry is the local time to milliseconds, with a non-breaking space between
                // date and time, then "@" and the message. The next line adds a blank separator
                // line.
                writer.WriteLine(System.DateTime.Now.ToString("yyyy-MM-dd\u00A0HH:mm:ss:fff") + "@" + ex);
                writer.WriteLine();
                writer.Close();
            }
            catch (Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// 生成主备机命令包(写16口设备)
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">发送卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">tag</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="masterOrSlaveBytes">命令</param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetMasterOrSlaveNew16Addr
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, byte[] masterOrSlaveBytes,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Always writes at MasterOrSlaveNew16Addr, with no per-port offset. The caller's bytes
            // cover the whole range starting there.
            uint addrB4 = AddressMapping.MasterOrSlaveNew16Addr;
            ushort addrL = (ushort)(addrB4 >> 16);
            ushort addrH = (ushort)addrB4;

            // The declared length is taken from the caller's array rather than a constant, so any
            // size is accepted. A null array throws NullReferenceException on Length.
            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, masterOrSlaveBytes, masterOrSlaveBytes.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 生成主备机命令包(写32口设备)
        /// </summary>
        /// <param name="portName">串口名</param>
        /// <param name="addr">发送卡地址</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">tag</param>
        /// <param name="bBroadcast">是否广播</param>
        /// <param name="masterOrSlaveBytes">命令</param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestWriteData SetMasterOrSlaveNew32Addr
            (String portName, byte addr, int timeout, String tag, bool bBroadcast, byte[] masterOrSlaveBytes,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The same as SetMasterOrSlaveNew16Addr, but fixed at MasterOrSlaveNew32Addr. The
            // caller's array sets both the content and the declared length.
            uint addrB4 = AddressMapping.MasterOrSlaveNew32Addr;
            ushort addrL = (ushort)(addrB4 >> 16);
            ushort addrH = (ushort)addrB4;

            Message.Common.PackageRequestWriteData pack = new Message.Common.PackageRequestWriteData(portName, ComputerAddr, addr, 0, 0, 0,
                addrL, addrH, 0, timeout, tag, bBroadcast, masterOrSlaveBytes, masterOrSlaveBytes.Length, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        #endregion


        #region 获取DVI源场频
        /// <summary>
        /// 初始化请求包
        /// ReadDVI0FieldRate
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadDVI0FieldRate(String portName, byte addr, int timeout, String tag,
            Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads DVI0FieldRateAddr, with DVI0FieldRateOccupancy as the byte count.
            // ParseDVI0FieldRate checks the reply against that same count.
            ushort addrL = (ushort)(AddressMapping.DVI0FieldRateAddr >> 16);
            ushort addrH = (ushort)AddressMapping.DVI0FieldRateAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.DVI0FieldRateOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// ParseDVI0FieldRate
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="dVI0FieldRate"></param>
        /// <returns></returns>
        public static bool ParseDVI0FieldRate(Message.Common.PackageRequestReadData pack, out int dVI0FieldRate)
        {
            // An incomplete reply gives 0 and false. A rate of 0 can also be a real reading, so
            // the bool decides.
            if (!IsPackageIntegrated(pack, AddressMapping.DVI0FieldRateOccupancy))
            {
                dVI0FieldRate = 0;
                return false;
            }

            // ParseData decodes the raw field-rate integer. It is returned without scaling.
            ParseData(pack, out dVI0FieldRate);
            return true;
        }

        /// <summary>
        /// 初始化请求包
        /// ReadDVI1FieldRate
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadDVI1FieldRate(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The second DVI input's rate, read from DVI1FieldRateAddr with DVI1FieldRateOccupancy
            // as the byte count.
            ushort addrL = (ushort)(AddressMapping.DVI1FieldRateAddr >> 16);
            ushort addrH = (ushort)AddressMapping.DVI1FieldRateAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.DVI1FieldRateOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// ParseDVI1FieldRate
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="dVI1FieldRate"></param>
        /// <returns></returns>
        public static bool ParseDVI1FieldRate(Message.Common.PackageRequestReadData pack, out int dVI1FieldRate)
        {
            // Same failure rule as the first input: 0 and false when the reply is incomplete.
            if (!IsPackageIntegrated(pack, AddressMapping.DVI1FieldRateOccupancy))
            {
                dVI1FieldRate = 0;
                return false;
            }

            // The decoded integer is returned as is, with no conversion.
            ParseData(pack, out dVI1FieldRate);
            return true;
        }
        #endregion

        #region 切换时间
        /// <summary>
        /// 初始化请求包
        /// ReadHoldTime
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static Message.Common.PackageRequestReadData ReadHoldTime(String portName, byte addr, int timeout, String tag, Message.Common.BeginPackageRequestEventHandler beginRequestEvent, Message.Common.CompletePackageRequestEventHandler recvReplyEvent)
        {
            // Reads HoldTimeAddr, with HoldTimeOccupancy as the byte count. There is no write
            // counterpart here.
            ushort addrL = (ushort)(AddressMapping.HoldTimeAddr >> 16);
            ushort addrH = (ushort)AddressMapping.HoldTimeAddr;
            Message.Common.PackageRequestReadData pack = new Message.Common.PackageRequestReadData(
               portName, ComputerAddr, addr, 0, 0, 0,
               addrL, addrH, 0, timeout, tag, AddressMapping.HoldTimeOccupancy, beginRequestEvent, recvReplyEvent);
            return pack;
        }
        /// <summary>
        /// 解析回复包
        /// ParseHoldTime
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="holdTimeSec"></param>
        /// <returns></returns>
        public static bool ParseHoldTime(Message.Common.PackageRequestReadData pack, out int holdTimeSec)
        {
            // An incomplete reply sets holdTimeSec to 0 and returns false.
            if (!IsPackageIntegrated(pack, AddressMapping.HoldTimeOccupancy))
            {
                holdTimeSec = 0;
                return false;
            }

            // The value is passed through exactly as ParseData decodes it. No unit conversion
            // happens here.
            ParseData(pack, out holdTimeSec);
            return true;
        } 
        #endregion
    }
}
