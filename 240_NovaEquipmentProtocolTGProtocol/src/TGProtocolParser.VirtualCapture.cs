/*
 * Builds the request packets that read and write function-card and sender registers, and decodes
 * the replies to those reads. Each Read method wraps a register address and a byte count from
 * AddressMapping in a PackageRequestReadData. Each Set method packs a payload into a
 * PackageRequestWriteData. Each Parse method takes the reply to a read, first checks it with
 * IsPackageIntegrated against the same byte count, then turns the bytes into a value. Overloads
 * that take portAddr and funcCardAddr pass 0x02 and those two values where the plain overloads
 * pass three zeros. All requests share the static ComputerAddr as the sender field, and a Parse
 * method is meant to run only on the reply to its matching Read.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;


namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        #region 请求类 函数模块回读数据
        /// <summary>
        /// Decodes a temperature and humidity frame read back from the function card. The frame
        /// must start with 0xAA 0x55, and byte 2 must be 0x82. The last byte must equal the low 8
        /// bits of the sum of every byte from index 2 up to the one before it. Temperature comes
        /// from bytes 3 and 4 and humidity from byte 5. Each value carries its own valid bit, so a
        /// true return only means the frame passed these checks.
        /// </summary>
        public static bool FuncCard_ParseOutTAndHumValue(PackageRequestReadData pack, out  ValueInfo temperValue, out ValueInfo humValue)
        {
            // Both out values are created before any check, so every early false return still
            // hands the caller two fresh ValueInfo objects rather than leaving them unassigned.
            temperValue = new ValueInfo();
            humValue = new ValueInfo();
            // The length check uses the temperature-and-humidity byte count. If it fails, the raw
            // bytes are never indexed.
            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_ReadTemAndHumOccupancy))
            {
                return false;
            }

            // A fixed two-byte header marks the start of a frame. Any other leading bytes reject
            // the whole reply.
            if (pack.Data[0] != 0xAA || pack.Data[1] != 0x55)
            {
                return false;
            }
            // Byte 2 must be 0x82. It is also the first byte counted in the checksum below.
            if (pack.Data[2] != 0x82)
            {
                return false;
            }

            // Checksum example: if bytes 2 through DataLength-2 add up to 0x1F3, the masked sum is
            // 0xF3, and the last byte must be 0xF3 for the frame to be accepted.
            int checkSum = 0x00;
            for (int i = 2; i < pack.DataLength - 1; i++)
            {
                checkSum += pack.Data[i];
            }
            // Masking to 0xFF keeps only the low byte of the int sum, so a carry past 255 does not
            // affect the comparison.
            checkSum = checkSum & 0xFF;
            if (checkSum != pack.Data[pack.DataLength - 1])
            {
                return false;
            }
            // 温度值
            if ((pack.Data[4] >> 7) != 0x01)
            {
                // Bit 7 of byte 4 is the temperature valid flag. When it is clear, IsValid is
                // false and Value keeps whatever the new ValueInfo was created with.
                temperValue.IsValid = false;
            }
            else
            {
                // With the flag set, bits 6 to 3 of byte 4 all being 1 select the negative branch;
                // otherwise the value is taken as positive.
                temperValue.IsValid = true;
                // 负值
                if ((pack.Data[4] & 0x78) == 0x78)
                {
                    // Negative values are undone by inverting both bytes and adding one to the low
                    // byte, as in two's complement, then scaling by 0.1. Example: byte 4 = 0xFF
                    // and byte 3 = 0xF6 give t1 = 0x00 and t2 = 0x09. Then t3 = (9 + 1) × 0.1 =
                    // 1.0, and the result is -(0 + 1.0) = -1.0.
                    Byte t1 = (Byte)~pack.Data[4];
                    Byte t2 = (Byte)~pack.Data[3];
                    // The +1 completes the two's-complement negation on the low byte. Without it,
                    // every negative reading would be 0.1 too small in magnitude.
                    float t3 = (t2 + 1) * 0.1f;
                    // Bit 7 of the inverted high byte is masked off so that only the magnitude
                    // bits are shifted into the upper half before scaling.
                    temperValue.Value = 0 - ((((t1 & 0x7F) << 0x08) * 0.1f) + t3);
                }
                else // 正值
                {
                    // For positive values, the low 7 bits of byte 4 form the high part and byte 3
                    // the low part, in tenths. Example: byte 4 = 0x81 and byte 3 = 0x04 give (1 <<
                    // 8) × 0.1 + 4 × 0.1 = 25.6 + 0.4 = 26.0.
                    float t5 = (pack.Data[3] * 0.1f);
                    temperValue.Value = (((pack.Data[4] & 0x7F) << 0x08) * 0.1f) + t5;
                }
            }

            // Humidity uses the same layout as the temperature flag: bit 7 of byte 5 marks it
            // valid.
            if ((pack.Data[5] >> 7) != 0x01)
            {
                humValue.IsValid = false;
            }
            else
            {
                humValue.IsValid = true;
                // Humidity is the low 7 bits of byte 5, taken as a whole number from 0 to 127. For
                // example, 0xB2 gives a valid value of 50.
                humValue.Value = (pack.Data[5] & 0x7F);
            }
            // Returning true does not mean either value is valid. Callers must still check each
            // IsValid.
            return true;
        }

        #endregion

        #region 请求类 功能卡设置输出口模块
        /// <summary>
        /// 功能卡设置输出口模块
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="outDeviceAddr"></param>
        /// <param name="baudType"></param>
        /// <param name="deviceMode"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData FuncCard_SetOutDevice(string portName, byte addr, int timeout, string tag, bool bBroadcast,
            byte outDeviceAddr, BaudRateType baudType, OutDeviceType deviceMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The payload comes from MakeOutDeviceBytes. If it cannot build bytes for this device
            // mode and baud rate, no request is made and null is returned, so callers must check
            // for null before sending.
            if (!MakeOutDeviceBytes(outDeviceAddr, baudType, deviceMode, out data))
            {
                return null;
            }


            // The 32-bit register address is split into two 16-bit halves for the packet. For
            // example, an address of 0x00123456 gives a high half of 0x0012 and a low half of
            // 0x3456.
            UInt16 funcCardIndex_H = (ushort)(AddressMapping.FuncCard_WriteOutDeviceAddr >> 16);
            UInt16 funcCardIndex_L = (ushort)(AddressMapping.FuncCard_WriteOutDeviceAddr);

            // The declared write length depends on the device mode. The four output-device modes
            // share one byte count, and the screen-detect mode uses the temperature-and-humidity
            // byte count. Any mode not listed leaves the length at 0.
            int occupancy = 0;
            switch (deviceMode)
            {
                case OutDeviceType.LedDevice:
                case OutDeviceType.AudioOutDevice:
                case OutDeviceType.MaLongProductDevice:
                case OutDeviceType.LedOfLS3006A31:
                    occupancy = AddressMapping.FuncCard_WriteOutDeviceOccupancy;
                    break;
                case OutDeviceType.ScreenDetectDevice:
                    occupancy = AddressMapping.FuncCard_WriteTAndHumDeviceOccupancy;
                    break;
            }

            // This overload fills the three routing fields after addr with 0x00, 0x00, 0x00. The
            // write length is the mode-based occupancy, not the length of data.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, occupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Same as the overload above, except that it routes the write with 0x02, portAddr and
        /// funcCardAddr instead of three zeros.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetOutDevice(string portName, byte addr, byte portAddr,
            UInt16 funcCardAddr, int timeout, string tag, bool bBroadcast,
            byte outDeviceAddr, BaudRateType baudType, OutDeviceType deviceMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            // Failure here also returns null. The occupancy switch below is the same as in the
            // overload without routing fields.
            if (!MakeOutDeviceBytes(outDeviceAddr, baudType, deviceMode, out data))
            {
                return null;
            }

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_WriteOutDeviceAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)AddressMapping.FuncCard_WriteOutDeviceAddr;
            int occupancy = 0;
            switch (deviceMode)
            {
                case OutDeviceType.LedDevice:
                case OutDeviceType.AudioOutDevice:
                case OutDeviceType.MaLongProductDevice:
                case OutDeviceType.LedOfLS3006A31:
                    occupancy = AddressMapping.FuncCard_WriteOutDeviceOccupancy;
                    break;
                case OutDeviceType.ScreenDetectDevice:
                    occupancy = AddressMapping.FuncCard_WriteTAndHumDeviceOccupancy;
                    break;               
            }

            // Routing fields 0x02, portAddr and funcCardAddr replace the zeros of the plain
            // overload. All other arguments match it.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, occupancy, 
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 功能卡设置输出口模块------------其他厂家产品
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="outDeviceAddr"></param>
        /// <param name="baudType"></param>
        /// <param name="otherDeviceProtocol">其他厂家产品的协议</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData FuncCard_SetOutDevice(string portName, byte addr, int timeout, string tag, bool bBroadcast,
            byte outDeviceAddr, BaudRateType baudType, byte[] otherDeviceProtocol, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            // This variant builds its payload from a caller-supplied byte array instead of a
            // device mode, through the matching MakeOutDeviceBytes overload. A false result again
            // yields null.
            if (!MakeOutDeviceBytes(outDeviceAddr, baudType, otherDeviceProtocol, out data))
            {
                return null;
            }

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_WriteOutDeviceAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.FuncCard_WriteOutDeviceAddr);


            // With a caller-supplied protocol there is no fixed byte count, so the declared length
            // is the length of the built payload.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 功能卡设置输出口模块----------其他厂家产品
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="portAddr"></param>
        /// <param name="funcCardAddr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="outDeviceAddr"></param>
        /// <param name="baudType"></param>
        /// <param name="otherDeviceProtocol">其他厂家产品的协议</param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData FuncCard_SetOutDevice(string portName, byte addr, byte portAddr,
            UInt16 funcCardAddr, int timeout, string tag, bool bBroadcast,
            byte outDeviceAddr, BaudRateType baudType, byte[] otherDeviceProtocol, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;

            // Same payload building as the overload without routing fields. Null is returned if it
            // fails.
            if (!MakeOutDeviceBytes(outDeviceAddr, baudType, otherDeviceProtocol, out data))
            {
                return null;
            }

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_WriteOutDeviceAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)AddressMapping.FuncCard_WriteOutDeviceAddr;


            // Routed form of the raw-protocol write: 0x02, portAddr and funcCardAddr, with the
            // length taken from the built payload.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
        }


        #region 设置(功能卡上)输出口保存到硬件  配置表
        /// <summary>
        /// Builds a write to the save-to-hardware register. The payload is always one byte, and its
        /// content does not depend on baudType or deviceMode.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SaveToHWOutDevice(string portName, byte addr, int timeout, string tag, bool bBroadcast,
            BaudRateType baudType, OutDeviceType deviceMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // A new byte array is zero-filled, so the single byte sent is 0x00, and the declared
            // length below is 1.
            byte[] data = new byte[1];

            UInt16 funcCardIndex_H = (ushort)(AddressMapping.FuncCard_SaveToHWOutDeviceAddr >> 16);
            UInt16 funcCardIndex_L = (ushort)(AddressMapping.FuncCard_SaveToHWOutDeviceAddr);



            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Routed form of the save-to-hardware write. It sends the same single zero byte, addressed
        /// through 0x02, portAddr and funcCardAddr.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SaveToHWOutDevice(string portName, byte addr, byte portAddr,
            UInt16 funcCardAddr, int timeout, string tag, bool bBroadcast,
            BaudRateType baudType, OutDeviceType deviceMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data = new byte[1];

            UInt16 funcCardIndex_H = (ushort)(AddressMapping.FuncCard_SaveToHWOutDeviceAddr >> 16);
            UInt16 funcCardIndex_L = (ushort)(AddressMapping.FuncCard_SaveToHWOutDeviceAddr);


            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, data.Length,
                beginRequestEvent, recvReplyEvent);
        }




        #endregion

        #endregion

        #region 请求类 功能卡 音频模块方法

        /// <summary>
        /// Read request for the audio frequency register. Its reply is decoded by
        /// FuncCard_ParseAudioFrequency.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadAudioFrequency(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.FuncCard_AudioFrequencyOccupancy,
                beginRequestEvent, recvReplyEvent);
        }


        /// <summary>
        /// Routed form of the audio frequency read, using 0x02, portAddr and funcCardAddr in place
        /// of the three zero routing fields.
        /// </summary>
        public static PackageRequestReadData FuncCard_ReadAudioFrequency(string portName, byte addr, byte portAddr, UInt16 funcCardAddr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.FuncCard_AudioFrequencyOccupancy,
                beginRequestEvent, recvReplyEvent);
        }


        /// <summary>
        /// Turns the audio frequency reply into an AudioFrequencyMode. If the length check fails,
        /// it returns false and leaves the mode at Fre48000. If the register holds a number that
        /// the enum does not define, it returns true with Fre96000.
        /// </summary>
        public static bool FuncCard_ParseAudioFrequency(PackageRequestReadData pack, out AudioFrequencyMode audioFreMode)
        {
            // This default is what the caller receives whenever the method returns false.
            audioFreMode = AudioFrequencyMode.Fre48000;

            if (!IsPackageIntegrated(pack, AddressMapping.FuncCard_AudioFrequencyOccupancy))
            {
                return false;
            }
            object obj;
            int audioModeValue;
            // ParseData turns the reply bytes into one integer, which is then matched against the
            // enum's numeric values.
            ParseData(pack, out audioModeValue);
            // Enum.Parse accepts a numeric string even when no member has that value. So this call
            // yields an enum-typed object for any integer, and the IsDefined check below is what
            // separates known values from unknown ones.
            obj = Enum.Parse(typeof(AudioFrequencyMode), audioModeValue.ToString());

            // Only a value that matches a declared member is used as is. Anything else falls back
            // to Fre96000, so an unknown register value still produces a true return.
            if (Enum.IsDefined(typeof(AudioFrequencyMode), obj))
            {
                audioFreMode = (AudioFrequencyMode)obj;
            }
            else
            {
                audioFreMode = AudioFrequencyMode.Fre96000;
            }

            return true;

        }


        public static PackageRequestWriteData FuncCard_SetAudioFrequency(string portName, byte addr, int timeout, string tag, bool bBroadcast,
           AudioFrequencyMode freMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The buffer is sized to the register's full byte count and zero-filled. Only byte 0
            // is set, so any further bytes are sent as 0x00.
            byte[] patchData = new byte[AddressMapping.FuncCard_AudioFrequencyOccupancy];
            // The enum value is cast to a byte, so only its low 8 bits are written.
            patchData[0x00] = (byte)freMode;

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, patchData, AddressMapping.FuncCard_AudioFrequencyOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// Routed form of the audio frequency write. It uses the same one-byte-then-zeros payload.
        /// </summary>
        public static PackageRequestWriteData FuncCard_SetAudioFrequency(string portName, byte addr, byte portAddr, UInt16 funcCardAddr, int timeout, string tag, bool bBroadcast,
           AudioFrequencyMode freMode, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] patchData = new byte[AddressMapping.FuncCard_AudioFrequencyOccupancy];
            patchData[0x00] = (byte)freMode;

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.FuncCard_AudioFrequencyAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x02, portAddr, funcCardAddr,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, patchData, AddressMapping.FuncCard_AudioFrequencyOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        #endregion

        #region 抓拍相关

        /// <summary>
        ///  回读虚拟帧率
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadVirtualFrameRate(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            // The virtual frame rate read uses the plain zero routing fields; there is no routed
            // overload for it here.
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualFrameRateAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualFrameRateAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
              funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.VirtualFrameRateOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析虚拟帧率
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="virtualFrameRate"></param>
        /// <returns></returns>
        public static bool ParseVirtualFrameRate(PackageRequestReadData pack, out int virtualFrameRate)
        {
            // On a failed length check, the caller gets 0 and false. Otherwise the value is
            // whatever integer ParseData builds from the reply bytes.
            virtualFrameRate = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualFrameRateOccupancy))
            {
                return false;
            }
            ParseData(pack, out virtualFrameRate);

            return true;

        }

        /// <summary>
        /// 设置虚拟帧率
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="virtualFrameRate"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVirtualFrameRate(string portName, byte addr, int timeout, string tag, bool bBroadcast, int virtualFrameRate,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // PatchDataWithoutUnLockCodes turns the integer into a byte array of the register's
            // byte count. The same count is passed as the write length below, so the two must stay
            // in step.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.VirtualFrameRateOccupancy, virtualFrameRate);

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualFrameRateAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualFrameRateAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, AddressMapping.VirtualFrameRateOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 回读截图使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadVirtualCaptureEnable(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualCaptureEnableAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualCaptureEnableAddr);

            // Its reply is decoded by ParseVirtualCaptureEnable.
            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.VirtualCaptureEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析截图使能
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="virtualCaptureEnable"></param>
        /// <returns></returns>
        public static bool ParseVirtualCaptureEnable(PackageRequestReadData pack, out bool virtualCaptureEnable)
        {
            // The default of false is what the caller sees when the length check fails.
            virtualCaptureEnable = false;
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualCaptureEnableOccupancy))
            {
                return false;
            }
            int val;
            ParseData(pack, out val);

            // Only the exact value 5 counts as enabled. Any other value, including 0, reads as
            // disabled. This matches SetVirtualCaptureEnable, which writes 5 or 0.
            if (val == 5)
            {
                virtualCaptureEnable = true;
            }
            else
            {
                virtualCaptureEnable = false;
            }

            return true;

        }

        /// <summary>
        /// 设置截图使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="virtualCaptureEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVirtualCaptureEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool virtualCaptureEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Disabled is written as 0 and enabled as 5. ParseVirtualCaptureEnable accepts only 5
            // as enabled, so a round trip returns the same flag.
            int val = 0;
            if (virtualCaptureEnable)
            {
                val = 5;
            }
            PatchDataWithoutUnLockCodes(out data, AddressMapping.VirtualCaptureEnableOccupancy, val);

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualCaptureEnableAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualCaptureEnableAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, AddressMapping.VirtualCaptureEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 回读截图图像数据来源
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadVirtualImageDataSource(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualImageDataSourceAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualImageDataSourceAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.VirtualImageDataSourceOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析截图图像数据来源
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="imageDataSource"></param>
        /// <returns></returns>
        public static bool ParseVirtualImageDataSource(PackageRequestReadData pack, out int imageDataSource)
        {
            // The image data source is returned as a raw integer; no range or enum check is
            // applied here.
            imageDataSource = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualImageDataSourceOccupancy))
            {
                return false;
            }
            ParseData(pack, out imageDataSource);

            return true;
        }

        /// <summary>
        /// 设置截图图像数据来源
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="virtuaImageDataSource"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVirtualImageDataSource(string portName, byte addr, int timeout, string tag, bool bBroadcast, int virtuaImageDataSource,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The source number is written unchecked, through the same integer-to-bytes helper as
            // the other settings in this region.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.VirtualImageDataSourceOccupancy, virtuaImageDataSource);

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualImageDataSourceAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualImageDataSourceAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, AddressMapping.VirtualImageDataSourceOccupancy,
                beginRequestEvent, recvReplyEvent);
        }


        /// <summary>
        /// 回读虚拟发送使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadVirtualSendDataEnable(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualSendEnableAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualSendEnableAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.VirtualSendEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析虚拟发送使能
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="virtualSendEnable"></param>
        /// <returns></returns>
        public static bool ParseVirtualSendEnable(PackageRequestReadData pack, out bool virtualSendEnable)
        {
            // The default of false is returned whenever the reply fails the length check.
            virtualSendEnable = false;
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualSendEnableOccupancy))
            {
                return false;
            }
            int val;
            ParseData(pack, out val);

            // Unlike the capture-enable parse, any nonzero value counts as enabled. So the 5
            // written by SetVirtualSendEnable reads back as true, and so would any other nonzero
            // value.
            if (val == 0)
            {
                virtualSendEnable = false;
            }
            else
            {
                virtualSendEnable = true;
            }

            return true;
        }

        /// <summary>
        /// 设置虚拟发送使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="virtualSendEnable"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVirtualSendEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast, bool virtualSendEnable,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // Enabled is written as 5 and disabled as 0, the same encoding as
            // SetVirtualCaptureEnable.
            int val = 0;
            if (virtualSendEnable)
            {
                val = 5;
            }
            PatchDataWithoutUnLockCodes(out data, AddressMapping.VirtualSendEnableOccupancy, val);

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualSendEnableAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualSendEnableAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, AddressMapping.VirtualSendEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 回读虚拟窗口超时设置
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadWindowBmpTimeoutSet(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualWindowBmpTimeoutSetAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualWindowBmpTimeoutSetAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.VirtualWindowBmpTimeoutSetOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析虚拟窗口超时设置
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="WindowBmpTimeoutSet"></param>
        /// <returns></returns>
        public static bool ParseVirtualWindowBmpTimeoutSet(PackageRequestReadData pack, out int WindowBmpTimeoutSet)
        {
            // On failure the timeout comes back as 0. On success it is the integer ParseData
            // reads, in whatever unit the device stores.
            WindowBmpTimeoutSet = 0;
            if (!IsPackageIntegrated(pack, AddressMapping.VirtualWindowBmpTimeoutSetOccupancy))
            {
                return false;
            }
            ParseData(pack, out WindowBmpTimeoutSet);

            return true;
        }

        /// <summary>
        /// 设置虚拟窗口超时设置
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="virtuaWindowBmpTimeoutSet"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetVirtualWindowBmpTimeoutSet(string portName, byte addr, int timeout, string tag, bool bBroadcast, int virtuaWindowBmpTimeoutSet,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            byte[] data;
            // The timeout integer is written unchecked through the same helper. The byte count
            // used here is also the declared write length.
            PatchDataWithoutUnLockCodes(out data, AddressMapping.VirtualWindowBmpTimeoutSetOccupancy, virtuaWindowBmpTimeoutSet);

            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.VirtualWindowBmpTimeoutSetAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.VirtualWindowBmpTimeoutSetAddr);

            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, AddressMapping.VirtualWindowBmpTimeoutSetOccupancy,
                beginRequestEvent, recvReplyEvent);
        }
        #endregion

        #region 区域分配功能
        /// <summary>
        /// 回读输出使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_DistributeEnable(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.DistributeEnableAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.DistributeEnableAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.DistributeEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析输出使能数据
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="IsDistribute"></param>
        /// <returns></returns>
        public static bool ParseSender_DistributeEnable(PackageRequestReadData pack, out bool IsDistribute)
        {
            // Only byte 0 of the reply decides the flag. The default of false covers a failed
            // length check.
            IsDistribute = false;
            if (!IsPackageIntegrated(pack, AddressMapping.DistributeEnableOccupancy))
            {
                return false;
            }

            // 0x89 means distribution is on. Any other byte, including the 0xFF that
            // SetSender_DistributeEnable writes for Common mode, reads as off.
            if (pack.Data[0] == 0x89)
            {
                IsDistribute = true;
            }
            else
            {
                IsDistribute = false;
            }

            return true;
        }


        /// <summary>
        /// 设置输出使能
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="functionType"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_DistributeEnable(string portName, byte addr, int timeout, string tag, bool bBroadcast,
            ModulationModeType functionType, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.DistributeEnableAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.DistributeEnableAddr);

            // The buffer starts zero-filled. A mode other than Front, Back or Common therefore
            // sends 0x00 in byte 0, which ParseSender_DistributeEnable reads as off.
            byte[] data = new byte[AddressMapping.DistributeEnableOccupancy];
            // Front and Back share the same enabled code. For example, Front writes 0x89, which
            // reads back as true, while Common writes 0xFF, which reads back as false.
            if (functionType == ModulationModeType.Front || functionType == ModulationModeType.Back)
            {
                data[0] = 0x89;
            }
            else if (functionType == ModulationModeType.Common)
            {
                data[0] = 0xFF;
            }
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
               funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, data, AddressMapping.DistributeEnableOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 回读输出使能的端口勾选设置
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestReadData ReadSender_DistributePortSeting(string portName, byte addr, int timeout, string tag, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.DistributePortSetingAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.DistributePortSetingAddr);

            return new PackageRequestReadData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, AddressMapping.DistributePortSetingAddrOccupancy,
                beginRequestEvent, recvReplyEvent);
        }

        /// <summary>
        /// 解析输出使能的端口勾选设置数据
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="DistributeValue"></param>
        /// <returns></returns>
        public static bool ParseSender_DistributePortSeting(PackageRequestReadData pack, out byte[] DistributeValue)
        {
            // The fallback returned on failure has 0xFF in its first two bytes. This needs the
            // register's byte count to be at least 2, or the assignments below would throw.
            DistributeValue = new byte[AddressMapping.DistributePortSetingAddrOccupancy];
            DistributeValue[0] = 0xFF;
            DistributeValue[1] = 0xFF;
            if (!IsPackageIntegrated(pack, AddressMapping.DistributePortSetingAddrOccupancy))
            {
                return false;
            }
            // On success the caller gets pack.Data itself, not a copy. Changing the returned array
            // changes the reply packet's data, and the length is whatever pack.Data holds.
            DistributeValue = pack.Data;
            return true;
        }


        /// <summary>
        /// 设置输出使能的端口勾选设置
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="addr"></param>
        /// <param name="timeout"></param>
        /// <param name="tag"></param>
        /// <param name="bBroadcast"></param>
        /// <param name="dataValue"></param>
        /// <param name="beginRequestEvent"></param>
        /// <param name="recvReplyEvent"></param>
        /// <returns></returns>
        public static PackageRequestWriteData SetSender_DistributePortSeting(string portName, byte addr, int timeout, string tag, bool bBroadcast,
            byte[] dataValue, BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler recvReplyEvent)
        {
            UInt16 funcCardIndex_H = (UInt16)(AddressMapping.DistributePortSetingAddr >> 16);
            UInt16 funcCardIndex_L = (UInt16)(AddressMapping.DistributePortSetingAddr);

            // dataValue is passed through unchanged. The declared length is always the register's
            // byte count, whatever the length of the caller's array.
            return new PackageRequestWriteData(portName, ComputerAddr, addr, 0x00, 0x00, 0x00,
                funcCardIndex_H, funcCardIndex_L, 0x00, timeout, tag, bBroadcast, dataValue, AddressMapping.DistributePortSetingAddrOccupancy,
                beginRequestEvent, recvReplyEvent);
        }
        #endregion
    }
}
