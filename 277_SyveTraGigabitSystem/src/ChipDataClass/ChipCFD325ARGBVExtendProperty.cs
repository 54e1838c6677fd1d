/*
 * Maps LED scan-board settings onto four groups of 16-bit chip registers and moves them to and
 * from a byte parameter table at fixed offsets. The register values live in four per-channel
 * objects (red, green, blue and VRed). The shared settings are bit fields inside those registers.
 * ToArray first pushes subfield, gray depth and scan type from a ScanBoardProperty into the
 * registers. It then packs each group low byte first at its offset and adds a few single-byte
 * settings. FromArray reads the same offsets back and attaches this object to the scan property.
 * The current-gain members treat bits 5..0 of each first register as a 64-step gain and convert
 * between gain and current.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Setters write each shared bit field identically into the red, green and blue objects, and
    /// getters read it back from the red one only. The three channels therefore stay in step only
    /// when they are changed through these properties.
    /// </summary>
    [NeedReflect]
    public class ChipCFD325ARGBVExtendProperty : ChipBaseExtendPropey, IFirstGroupRegistor, ISecondGroupRegistor,
        IThirdGroupRegistor, IFourthGroupRegistor, ICurrentGainChip
    {
        public ChipCFD325ARGBVExtendProperty()
            : base()
        {
            ChipType = ChipType.ChipCFD325A;
            // Fills the gain table that GetDefaultGain, GetStepCurrentGain and GetGainRange read;
            // without it those methods have no table to look up.
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Each channel owns its own copy of all four registers; in every group's byte layout red,
        /// green and blue fill bytes 0-1, 2-3 and 4-5, low byte first.
        /// </summary>
        public ChipCFD325AExtendProperty RedProperty = new ChipCFD325AExtendProperty();
        public ChipCFD325AExtendProperty GreenProperty = new ChipCFD325AExtendProperty();
        public ChipCFD325AExtendProperty BlueProperty = new ChipCFD325AExtendProperty();

        /// <summary>
        /// Fills bytes 6-7 of a group. FromSecond, FromThird and FromFourthGroupBytes overwrite its
        /// registers with the red values, and it is left out of the six-byte fourth group.
        /// </summary>
        public ChipCFD325AExtendProperty VRedProperty = new ChipCFD325AExtendProperty();

        /// <summary>
        /// Eight bytes per group: four 16-bit registers, one per channel object.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Returned by every group's StartIndex; its upper half, 0x200, is the high address used in
        /// GetCurrentGainSendCmds.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        /// <summary>
        /// The getter returns the stored byte rather than decoding the register, so registers
        /// loaded by FromArray do not change what ScanType reports.
        /// </summary>
        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
                // The register holds the scan count minus one, masked to six bits before the write
                // to the field at bits 9..6. For example, the default 16 becomes 15, and 0 wraps
                // to 0xFF & 0x3F = 63.
                byte scanRegValue = (byte)((_scanType - 1) & 0x3F);
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 9, 6, scanRegValue);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 9, 6, scanRegValue);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 9, 6, scanRegValue);
            }
        }

        private byte _scanType = 16;
        private byte _lineBlankingBeginTime = 1;   //数据起始偏移有效值为0和1，0会导致图像全绿，故设置为1

        public byte LineBlankingBeginTime
        {
            get { return (_lineBlankingBeginTime); }
            set { _lineBlankingBeginTime = value; }
        }

        /// <summary>
        /// Forwards to the GclkDoubleLine member of the channel objects, not to this class's
        /// GclkDoubleLine below, which works on bit 5 of the fourth register; CopyTo copies both.
        /// </summary>
        public bool EnGCLKMutiRate
        {
            get
            {
                return (RedProperty.GclkDoubleLine);
            }
            set
            {
                RedProperty.GclkDoubleLine = value;
                GreenProperty.GclkDoubleLine = value;
                BlueProperty.GclkDoubleLine = value;
            }
        }

        public bool GclkDoubleLine
        {
            get
            {
                // Only bit 5 of the red fourth register decides the result.
                if (UShortOperation.GetBitsValue(RedProperty.FourthRegValue, 5, 5) == 1)
                {
                    return true;
                }
                return (false);
            }
            set
            {
                RedProperty.FourthRegValue = UShortOperation.SetBitsValue(RedProperty.FourthRegValue, 5, 5, (byte)(value ? 1 : 0));
                GreenProperty.FourthRegValue = UShortOperation.SetBitsValue(GreenProperty.FourthRegValue, 5, 5, (byte)(value ? 1 : 0));
                BlueProperty.FourthRegValue = UShortOperation.SetBitsValue(BlueProperty.FourthRegValue, 5, 5, (byte)(value ? 1 : 0));
            }
        }

        public byte SubField
        {
            get
            {
                // The field at bits 12..11 stores log2 of the subfield count, so 0, 1, 2 and 3
                // read back as 1, 2, 4 and 8.
                return (byte)Math.Pow(2, UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 12, 11)); ;
            }
            set
            {
                byte subFieldRegValue;

                // Only 1, 2 and 4 have their own codes. Any other value, 8 but also 3 or 0, is
                // stored as 3 and reads back as 8.
                if (value == 1)
                {
                    subFieldRegValue = 0;
                }
                else if (value == 2)
                {
                    subFieldRegValue = 1;
                }
                else if (value == 4)
                {
                    subFieldRegValue = 2;
                }
                else
                {
                    subFieldRegValue = 3;
                }

                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 12, 11, subFieldRegValue);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 12, 11, subFieldRegValue);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 12, 11, subFieldRegValue);
            }
        }

        public byte GrayDepth
        {
            get
            {
                // Bits 3..2 store how far the depth is below 16; e.g. a field value of 2 reads
                // back as 14.
                byte shiftBits = (byte)(UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 3, 2));
                return (byte)(16 - shiftBits);
            }
            set
            {
                // Values outside 13..16 are replaced by 16, which writes 0; 13 writes 3, the
                // largest value two bits hold.
                byte modValue = (value < 13 || value > 16) ? (byte)16 : value;
                RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 3, 2, (byte)(16 - modValue));
                GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 3, 2, (byte)(16 - modValue));
                BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 3, 2, (byte)(16 - modValue));
            }
        }

        public byte DataOutputSetting
        {
            get
            {
                // Single bit 7 of the red second register.
                return (byte)UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 7, 7);
            }
            set
            {
                RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 7, 7, value);
                GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 7, 7, value);
                BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 7, 7, value);
            }
        }

        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of the VRed first register, the only setting kept there. ToArray and
                // FromArray also carry it as a separate byte at FirstRegisterAddr + 6.
                if (UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) == 1)
                {
                    return true;
                }
                return (false);
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, (byte)(value ? 1 : 0));
                return;
            }
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        ///第一次数据输出设置(0:HUB12口线间隔为3 ; 1:HUB12口线间隔为1 )
        /// </summary>
        private byte firstICDDataOutputSetting;
        /// <summary>
        /// Held in no register. ToArray and FromArray map it to byte 0x6F as 0x55 for 1 and 0x00
        /// otherwise, so values other than 0 and 1 come back as 0.
        /// </summary>
        public byte FirstICDDataOutputSetting
        {
            get { return firstICDDataOutputSetting; }
            set { firstICDDataOutputSetting = value; }
        }

        #region IFirstGroupRegistor 成员

        /// <summary>
        /// All four DataLen properties report 8, although GetFourthGroupBytes packs only six bytes.
        /// </summary>
        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }

        }

        /// <summary>
        /// Each RegisterAddr is the byte offset of its group inside the table used by ToArray and
        /// FromArray: 0x8D, 0xEA, 0x71 and 0xF5.
        /// </summary>
        public int FirstRegisterAddr
        {
            get { return 0x8D; }
        }

        /// <summary>
        /// Packs each channel's first register low byte then high byte; a red value of 0xFFFF gives
        /// FF FF at bytes 0 and 1.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] sendData = new byte[RegistorDataLen];
            sendData[0] = (byte)(RedProperty.FirstRegValue & 0xFF);
            sendData[1] = (byte)((RedProperty.FirstRegValue >> 8) & 0xFF);
            sendData[2] = (byte)(GreenProperty.FirstRegValue & 0xFF);
            sendData[3] = (byte)((GreenProperty.FirstRegValue >> 8) & 0xFF);
            sendData[4] = (byte)(BlueProperty.FirstRegValue & 0xFF);
            sendData[5] = (byte)((BlueProperty.FirstRegValue >> 8) & 0xFF);
            sendData[6] = (byte)(VRedProperty.FirstRegValue & 0xFF);
            sendData[7] = (byte)((VRedProperty.FirstRegValue >> 8) & 0xFF);
            // Byte 6 ends up as just the advanced-mode flag, 0 or 1, replacing the VRed low byte
            // written just above.
            sendData[6] = (byte)(IsAdvancedMode ? 1 : 0);
            return sendData;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Returns false without touching any register when fewer than eight bytes are given.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Rebuilds each 16-bit value from two little-endian bytes; e.g. 0x04 then 0xF2 gives
            // 0xF204.
            RedProperty.FirstRegValue = (ushort)((data[0] + (data[1] << 8)));
            GreenProperty.FirstRegValue = (ushort)((data[2] + (data[3] << 8)));
            BlueProperty.FirstRegValue = (ushort)((data[4] + (data[5] << 8)));
            VRedProperty.FirstRegValue = (ushort)((data[6] + (data[7] << 8)));
            return true;
        }

        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // The first, second and third CmdInfo methods return null; gain writes are built by
            // GetCurrentGainSendCmds.
            return null;
        }

        #endregion

        #region ISecondGroupRegistor 成员

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int SecondRegisterAddr
        {
            get { return 0xEA; }
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] sendData = new byte[RegistorDataLen];
            sendData[0] = (byte)(RedProperty.SecondRegValue & 0xFF);
            sendData[1] = (byte)((RedProperty.SecondRegValue >> 8) & 0xFF);
            sendData[2] = (byte)(GreenProperty.SecondRegValue & 0xFF);
            sendData[3] = (byte)((GreenProperty.SecondRegValue >> 8) & 0xFF);
            sendData[4] = (byte)(BlueProperty.SecondRegValue & 0xFF);
            sendData[5] = (byte)((BlueProperty.SecondRegValue >> 8) & 0xFF);
            sendData[6] = (byte)(VRedProperty.SecondRegValue & 0xFF);
            sendData[7] = (byte)((VRedProperty.SecondRegValue >> 8) & 0xFF);
            return sendData;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.SecondRegValue = (ushort)((data[0] + (data[1] << 8)));
            GreenProperty.SecondRegValue = (ushort)((data[2] + (data[3] << 8)));
            BlueProperty.SecondRegValue = (ushort)((data[4] + (data[5] << 8)));
            // Bytes 6-7 are not read; VRed takes the red value.
            VRedProperty.SecondRegValue = RedProperty.SecondRegValue;
            return true;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region IThirdGroupRegistor 成员

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int ThirdRegisterAddr
        {
            get { return 0x71; }
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] sendData = new byte[RegistorDataLen];
            sendData[0] = (byte)(RedProperty.ThirdRegValue & 0xFF);
            sendData[1] = (byte)((RedProperty.ThirdRegValue >> 8) & 0xFF);
            sendData[2] = (byte)(GreenProperty.ThirdRegValue & 0xFF);
            sendData[3] = (byte)((GreenProperty.ThirdRegValue >> 8) & 0xFF);
            sendData[4] = (byte)(BlueProperty.ThirdRegValue & 0xFF);
            sendData[5] = (byte)((BlueProperty.ThirdRegValue >> 8) & 0xFF);
            sendData[6] = (byte)(VRedProperty.ThirdRegValue & 0xFF);
            sendData[7] = (byte)((VRedProperty.ThirdRegValue >> 8) & 0xFF);
            return sendData;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.ThirdRegValue = (ushort)((data[0] + (data[1] << 8)));
            GreenProperty.ThirdRegValue = (ushort)((data[2] + (data[3] << 8)));
            BlueProperty.ThirdRegValue = (ushort)((data[4] + (data[5] << 8)));
            // As with the second group, VRed copies red and bytes 6-7 are ignored.
            VRedProperty.ThirdRegValue = RedProperty.ThirdRegValue;
            return true;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        #endregion

        #region IFourthGroupRegistor 成员

        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex
        {
            get
            {
                return ScannerCMDRegistorStartIndex;
            }
        }

        public int FourthRegisterAddr
        {
            get { return 0xF5; }
        }

        public byte[] GetFourthGroupBytes()
        {
            // Six bytes only, for red, green and blue; VRed's fourth register is not packed, so
            // ToArray fills offsets 0xF5 to 0xFA.
            byte[] sendData = new byte[RegistorDataLen - 2];
            sendData[0] = (byte)(RedProperty.FourthRegValue & 0xFF);
            sendData[1] = (byte)((RedProperty.FourthRegValue >> 8) & 0xFF);
            sendData[2] = (byte)(GreenProperty.FourthRegValue & 0xFF);
            sendData[3] = (byte)((GreenProperty.FourthRegValue >> 8) & 0xFF);
            sendData[4] = (byte)(BlueProperty.FourthRegValue & 0xFF);
            sendData[5] = (byte)((BlueProperty.FourthRegValue >> 8) & 0xFF);
            return sendData;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            RedProperty.FourthRegValue = (ushort)((data[0] + (data[1] << 8)));
            GreenProperty.FourthRegValue = (ushort)((data[2] + (data[3] << 8)));
            BlueProperty.FourthRegValue = (ushort)((data[4] + (data[5] << 8)));
            // Only bytes 0-5 are read, which matches the six bytes FromArray copies for this
            // group.
            VRedProperty.FourthRegValue = RedProperty.FourthRegValue;
            return true;
        }

        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        #endregion

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // These three settings reach the registers before the buffer check below, so they
            // change even when the method returns false.
            SubField = (byte)scanProperty.SubFields;
            GrayDepth = scanProperty.GrayDepth;
            ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;

            // The highest offset written below is FourthRegisterAddr + 0x69 = 0x15E.
            if (data == null || data.Length <= 256)
            {
                return false;
            }
            data[0x23] = 3;

            //逻辑1
            byte[] firstData = GetFirstGroupBytes();
            // The group ranges 0x8D-0x94, 0xEA-0xF1, 0x71-0x78 and 0xF5-0xFA do not overlap, so
            // the copy order does not affect them.
            if (firstData != null && firstData.Length > 0)
            {
                Array.Copy(firstData, 0, data, FirstRegisterAddr, firstData.Length);
            }

            //逻辑2
            byte[] secondData = GetSecondGroupBytes();
            if (secondData != null && secondData.Length > 0)
            {
                Array.Copy(secondData, 0, data, SecondRegisterAddr, secondData.Length);
            }

            //逻辑3
            byte[] thirdData = GetThirdGroupBytes();
            if (thirdData != null && thirdData.Length > 0)
            {
                Array.Copy(thirdData, 0, data, ThirdRegisterAddr, thirdData.Length);
            }

            //逻辑4
            byte[] fourthData = GetFourthGroupBytes();
            if (fourthData != null && fourthData.Length > 0)
            {
                Array.Copy(fourthData, 0, data, FourthRegisterAddr, fourthData.Length);
            }

            // Written after the group copies, so offset 0x93 holds only the flag, whatever the
            // first group placed there.
            data[FirstRegisterAddr + 6] = (byte)(IsAdvancedMode ? 1 : 0);
            data[0x6f] = (byte)(FirstICDDataOutputSetting==1 ? 0x55 : 0x00);
            // Offset 0xF5 + 0x69 = 0x15E carries LineBlankingBeginTime.
            data[FourthRegisterAddr + 0x69] = LineBlankingBeginTime;
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN bytes is accepted.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // One 8-byte buffer is reused for all four groups, and the boolean results of the
            // FromXGroupBytes calls are not checked.
            byte[] regiserData = null;
            //逻辑1
            regiserData = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, regiserData, 0, RegistorDataLen);
            FromFirstGroupBytes(regiserData);

            //逻辑2
            Array.Copy(data, SecondRegisterAddr, regiserData, 0, RegistorDataLen);
            FromSecondGroupBytes(regiserData);

            //逻辑3
            Array.Copy(data, ThirdRegisterAddr, regiserData, 0, RegistorDataLen);
            FromThirdGroupBytes(regiserData);

            //逻辑4
            Array.Copy(data, FourthRegisterAddr, regiserData, 0, 6);
            // Only six bytes are refreshed here, so buffer bytes 6-7 still hold third-group data;
            // FromFourthGroupBytes does not read them.
            FromFourthGroupBytes(regiserData);

            // Only bit 0 of the byte at 0x93 counts, matching the 0 or 1 that ToArray writes.
            IsAdvancedMode = ((data[FirstRegisterAddr + 6] & 0x01) == 0x01) ? true : false;
            // Any byte other than 0x55 reads as 0.
            FirstICDDataOutputSetting = (byte)((data[0x6f] == 0x55) ? 1 : 0);
            LineBlankingBeginTime = data[FourthRegisterAddr + 0x69];
            //必须的，否则当前芯片类型读取出来的可能不正确
            scanProperty.ChipPropey = this;
            return true;
        }

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipCFD325ARGBVExtendProperty))
            {
                return false;
            }
            ChipCFD325ARGBVExtendProperty chipProperty = (ChipCFD325ARGBVExtendProperty)obj;
            // LineBlankingBeginTime and FirstICDDataOutputSetting live only in fields, and
            // ScanType's getter returns its field, so these must be copied as properties. The
            // bit-field properties are re-derived here and then copied again by the register
            // CopyTo calls below.
            chipProperty.LineBlankingBeginTime=LineBlankingBeginTime;
            chipProperty.IsAdvancedMode = IsAdvancedMode;
            chipProperty.EnGCLKMutiRate = EnGCLKMutiRate;
            chipProperty.GclkDoubleLine = GclkDoubleLine;
            chipProperty.GrayDepth = GrayDepth;
            chipProperty.SubField = SubField;
            chipProperty.ScanType = ScanType;
            chipProperty.FirstICDDataOutputSetting = FirstICDDataOutputSetting;
            chipProperty.RedGain = RedGain;
            chipProperty.GreenGain = GreenGain;
            chipProperty.BlueGain = BlueGain;
            // The register objects are copied last, so their copied values are what remains after
            // the property setters above. Returns false if any of the four copies fails, with the
            // earlier assignments already applied.
            if (!(RedProperty.CopyTo(chipProperty.RedProperty) &&
                GreenProperty.CopyTo(chipProperty.GreenProperty) &&
                BlueProperty.CopyTo(chipProperty.BlueProperty) &&
                VRedProperty.CopyTo(chipProperty.VRedProperty)))
            {
                return false;
            }
            return true;
        }

        public override object Clone()
        {
            ChipCFD325ARGBVExtendProperty chipProperty = new ChipCFD325ARGBVExtendProperty();
            // Yields null instead of a partial object when CopyTo fails.
            if (CopyTo(chipProperty))
            {
                return chipProperty;
            }
            return null;
        }

        #region ICurrentGainChip 成员

        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Gain is the six-bit field at bits 5..0 of a channel's first register, the same
                // value used as the key of the 64-step table; 0xFFFF gives 63.
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 5, 0);
            }
            set
            {
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return UShortOperation.GetBitsValue(GreenProperty.FirstRegValue, 5, 0);
            }
            set
            {
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return UShortOperation.GetBitsValue(BlueProperty.FirstRegValue, 5, 0);
            }
            set
            {
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Unlike the other three gains, this is a plain auto-property tied to no register.
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        private int _gainMappingScale;

        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh default table on every read. A table given to the setter
            // is stored in _currentGainStepInfo, which the gain helpers below use.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo defineStepInfo = new CurrentGainStepInfo();
            //根据规格书及芯片代码可知：si=b5b4b3b2b1b0/40+0.2125
            // b5b4b3b2b1b0=|b5*16+b4*8+b3*4+b2*2+b1+b0*0.5+8.5|/40
            //整理后得到：si=(b5*16+b4*8+b3*4+b2*2+b1+b0*0.5+8.5)/40

            //设置芯片档位信息
            defineStepInfo.TotalStep = 64;

            // Bits 5..1 weigh 16..1 and bit 0 weighs 0.5, so the sum is i/2 and the gain is (i +
            // 17) / 80. So 0 gives 0.2125, 1 gives 0.225 and 63 gives 1.0, rising 0.0125 per step.
            for (int i = 0; i < defineStepInfo.TotalStep; i++)
            {
                RegistorGainMapping info = new RegistorGainMapping();
                byte b5 = (byte)((((byte)i & 0x20) >> 5) & 0x01);
                byte b4 = (byte)((((byte)i & 0x10) >> 4) & 0x01);
                byte b3 = (byte)((((byte)i & 0x08) >> 3) & 0x01);
                byte b2 = (byte)((((byte)i & 0x04) >> 2) & 0x01);
                byte b1 = (byte)((((byte)i & 0x02) >> 1) & 0x01);
                byte b0 = (byte)((((byte)i & 0x01) >> 0) & 0x01);
                info.RegistorValue = (byte)i;
                info.CurrentGain = (float)((b5 * 16 + b4 * 8 + b3 * 4 + b2 * 2 + b1 + b0 * 0.5 + 8.5) / 40);
                defineStepInfo.GainStepMapping.Add(i, info);
            }

            return defineStepInfo;
        }

        /// <summary>
        /// Current is inversely proportional to resistance: gain 1.0 with resistance 1000 gives 0.6
        /// * 24 * 1000 / 1000 = 14.4. GetGainFromCurrent inverts the same formula and maps 14.4
        /// back to 1.0.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            //根据芯片规格书提供的公式推导
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / (0.6f * 24f * 1000f);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0x3F; //步长的默认值
            // Reads the stored table, not a fresh one; with the default table, step 63 has
            // register value 63 and gain 1.0.
            RegistorGainMapping defaultInfo = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = defaultInfo.RegistorValue;
            currentGain = defaultInfo.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With 64 steps the divisor is 1, so the step equals the register value. A 32-step
            // table would give a divisor of 2 and map register values 0..63 to steps 0..31.
            int totalIncreastStep = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / totalIncreastStep;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With the default table the range is 0.2125 to 1.0; when no table is stored, both
            // outputs stay 0.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> list = new List<RegisterCmdInfo>();
            // Gains are sent as the whole eight-byte first group, so the scan type, subfield and
            // advanced-mode bits go out with them.
            RegisterCmdInfo cmd = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.FirstGroupRegister,
                RegisterData = GetFirstGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x8D
                }
            };
            list.Add(cmd);
            return list;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }

        #endregion
        public override void SetChipRegisterDefaultValue()
        {
            // 0xFFFF puts 63 in every gain field and 3 in the subfield field, so each gain reads
            // 63 and SubField reads 8.
            RedProperty.FirstRegValue = 0xFFFF;
            GreenProperty.FirstRegValue = 0xFFFF;
            BlueProperty.FirstRegValue = 0xFFFF;

            // The channels differ only in the top nibble. The low byte 0x04 gives GrayDepth 15
            // (bits 3..2 = 1) and DataOutputSetting 0.
            RedProperty.SecondRegValue = 0xF204;
            GreenProperty.SecondRegValue = 0x3204;
            BlueProperty.SecondRegValue = 0xD204;

            RedProperty.ThirdRegValue = 0x5C61;
            GreenProperty.ThirdRegValue = 0x5C61;
            BlueProperty.ThirdRegValue = 0x5C61;

            // 0x1882 has bit 5 clear, so GclkDoubleLine reads false; the VRed registers are left
            // as they are.
            RedProperty.FourthRegValue = 0x1882;
            GreenProperty.FourthRegValue = 0x1882;
            BlueProperty.FourthRegValue = 0x1882;
        }
    }
}
