/*
 * Holds the register image of a CFD455C chip as four channel objects (red, green, blue and VRed),
 * each carrying five 16-bit register values, and exposes settings such as scan type, sub-field,
 * gray depth and per-channel gain as bit fields inside those registers. Most setters write the
 * same bits into the red, green and blue registers, while the getters read red only. ToArray packs
 * the five register groups little-endian into a parameter table at fixed offsets and adds a few
 * single-byte flags; FromArray reads the same offsets back. A 64-step table maps the 6-bit gain
 * field to a current gain used by the current conversions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipCFD455CRGBVExtendProperty : ChipBaseExtendPropey,
        ChipInterface.IFirstGroupRegistor,
        ChipInterface.ISecondGroupRegistor,
        ChipInterface.IThirdGroupRegistor,
        ChipInterface.IFourthGroupRegistor,
        ChipInterface.IFifthGroupRegistor,
        ChipInterface.ICurrentGainChip,
        IChipGroupMember

    {
        /// <summary>
        /// Bytes per register group, two per channel for four channels; the fourth and fifth groups
        /// use RegistorDataLen - 2 because they carry no VRed values.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Shared by all five groups as their start index; its upper 16 bits, 0x0200, match the
        /// high address used in GetCurrentGainSendCmds.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;

        /// <summary>
        /// Every bit-field property below reads and writes these four objects, so they hold the
        /// chip state apart from _scanType, softReset, VRedGain and _gainMappingScale.
        /// </summary>
        public ChipCFD455CExtendProperty RedProperty = new ChipCFD455CExtendProperty();
        public ChipCFD455CExtendProperty GreenProperty = new ChipCFD455CExtendProperty();
        public ChipCFD455CExtendProperty BlueProperty = new ChipCFD455CExtendProperty();
        public ChipCFD455CExtendProperty VRedProperty = new ChipCFD455CExtendProperty();

        /// <summary>
        /// Raw scan count as last set; the registers hold only the count minus one, so this field
        /// is what the getter returns.
        /// </summary>
        private byte _scanType = 64;

        #region ChipGroupManager.Interfaces.IChipGroupMember 成员

        /// <summary>
        /// Reads a static value from the group manager, so every instance reports the same index at
        /// a given moment.
        /// </summary>
        public int ChipMemberIndex
        {
            get
            {
                return ChipCFD455CGroupManager.CurrentChipIdPro;
            }
        }

        public DecodeType CurrentDecode
        {
            get
            {
                return DecodeType.NoDecode;
            }
        }

        public void InjectChipType(ChipType chipType)
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// The gain table is built once here into _currentGainStepInfo, which GetDefaultGain,
        /// GetStepCurrentGain and GetGainRange depend on.
        /// </summary>
        public ChipCFD455CRGBVExtendProperty()
        {
            base.ChipType = ChipType.ChipTypeCFD455C;

            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Kept only in this field; ToArray encodes it at table offset 360 and FromArray decodes it
        /// from there.
        /// </summary>
        private bool softReset = false;

        public bool SoftReset
        {
            get { return this.softReset; }
            set { this.softReset = value; }
        }

        /// <summary>
        /// 行消隐起始时间(固定)
        /// </summary>
        public byte LineBlankingBeginTime//fixed
        {
            get
            {
                // Bits 4..0 of VRed's fifth register, holding 0 to 31; ToArray also writes this
                // value at table offset 350, and FromArray restores it from there.
                return (byte)(UShortOperation.GetBitsValue(VRedProperty.FifthRegValue, 4, 0));
            }
            set
            {
                VRedProperty.FifthRegValue = UShortOperation.SetBitsValue(VRedProperty.FifthRegValue, 4, 0, value);
            }
        }


        [XmlIgnore]
        public byte ScanType//fixed
        {
            get
            {
                return _scanType;
            }
            set
            {
                _scanType = value;
                // The register field stores the count minus one in six bits: 64 becomes 63 and 32
                // becomes 31; because the subtraction happens in int, 0 becomes -1 & 0x3f = 63.
                byte ScanType = (byte)(_scanType - 1 & 0x3f);

                // Only red, green and blue receive the field, VRed's first register is left alone,
                // and since the getter never reads the registers back, FromArray does not change
                // ScanType.
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 11, 6, ScanType);

                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 11, 6, ScanType);


                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 11, 6, ScanType);

            }
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        #region    第三组  软件ui配置  固定值
        /// <summary>
        /// 是否倍频
        /// </summary>
        public bool DoubleFreq
        {
            get
            {
                // Read from red only; the setter keeps bit 2 of the third register equal across
                // red, green and blue.
                return UShortOperation.GetBitsValue(RedProperty.ThirdRegValue, 2, 2) == 1;
            }
            set
            {
                RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(RedProperty.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
                GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(GreenProperty.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
                BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(BlueProperty.ThirdRegValue, 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 混沌开关（是否使用低频）
        /// </summary>
        public bool MixFreq
        {
            get
            {
                // Bit 15 of the third register, read from red and written to all three colour
                // channels.
                return UShortOperation.GetBitsValue(RedProperty.ThirdRegValue, 15, 15) == 1;
            }
            set
            {
                RedProperty.ThirdRegValue = UShortOperation.SetBitsValue(RedProperty.ThirdRegValue, 15, 15, (ushort)(value ? 1 : 0));
                GreenProperty.ThirdRegValue = UShortOperation.SetBitsValue(GreenProperty.ThirdRegValue, 15, 15, (ushort)(value ? 1 : 0));
                BlueProperty.ThirdRegValue = UShortOperation.SetBitsValue(BlueProperty.ThirdRegValue, 15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 场消隐
        /// </summary>
        public byte SubField
        {
            get
            {
                // Bits 13..12 hold an exponent: 0, 1, 2 and 3 read back as 1, 2, 4 and 8.
                return (byte)Math.Pow(2, UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 13, 12));
            }
            set
            {
                // Values other than 1, 2, 4 or 8 keep data at 0, so they read back as 1.
                byte data = 0;
                if (value == 1)
                {
                    data = 0;
                }
                else if (value == 2)
                {
                    data = 1;
                }
                else if (value == 4)
                {
                    data = 2;
                }
                else if (value == 8)
                {
                    data = 3;
                }

                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 13, 12, data);
                GreenProperty.FirstRegValue = UShortOperation.SetBitsValue(GreenProperty.FirstRegValue, 13, 12, data);
                BlueProperty.FirstRegValue = UShortOperation.SetBitsValue(BlueProperty.FirstRegValue, 13, 12, data);
            }
        }

        /// <summary>
        /// 灰度深度
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                // Bits 3..2 hold 16 minus the depth, so depths 13 to 16 round-trip; for example 14
                // is stored as 2 and read as 16 - 2 = 14. This is the same 13 to 16 range the
                // calculator returns.
                return (byte)(16 - UShortOperation.GetBitsValue(RedProperty.SecondRegValue, 3, 2));
            }
            set
            {
                {
                    RedProperty.SecondRegValue = UShortOperation.SetBitsValue(RedProperty.SecondRegValue, 3, 2, (ushort)(16 - value));
                    GreenProperty.SecondRegValue = UShortOperation.SetBitsValue(GreenProperty.SecondRegValue, 3, 2, (ushort)(16 - value));
                    BlueProperty.SecondRegValue = UShortOperation.SetBitsValue(BlueProperty.SecondRegValue, 3, 2, (ushort)(16 - value));
                }

            }
        }

        public bool IsAdvancedMode
        {
            //  固定值  软件ui配置
            get
            {
                // Bit 0 of VRed's first register; GetFirstGroupBytes and ToArray also place this
                // flag in byte 6 of the first group, table offset 147.
                return UShortOperation.GetBitsValue(VRedProperty.FirstRegValue, 0, 0) == 1;
            }
            set
            {
                VRedProperty.FirstRegValue = UShortOperation.SetBitsValue(VRedProperty.FirstRegValue, 0, 0, value ? (ushort)1 : (ushort)0);
            }
        }
        #endregion



        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// Offsets of the five groups in the table used by ToArray and FromArray: first 141 to 148,
        /// second 234 to 241, third 113 to 120, fourth 245 to 250 and fifth 344 to 349, so the
        /// groups do not overlap one another.
        /// </summary>
        public int FirstRegisterAddr
        {
            get { return 141; }//fixed
        }

        public int SecondDataLen
        {
            get { return RegistorDataLen; }
        }

        public int SecondStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int SecondRegisterAddr
        {
            get { return 234; }//fixed
        }

        public int ThirdDataLen
        {
            get { return RegistorDataLen; }
        }

        public int ThirdDataStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int ThirdRegisterAddr
        {
            get { return 113; }//fixed
        }

        public int FourthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FourthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FourthRegisterAddr
        {
            get { return 245; }//fixed
        }

        public int FifthDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FifthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FifthRegisterAddr
        {
            get { return 344; }//fixed
        }

        public override bool CopyTo(object obj)
        {
            // Any other type, including null, returns false without touching obj.
            if (!(obj is ChipCFD455CRGBVExtendProperty))
            {
                return false;
            }

            ChipCFD455CRGBVExtendProperty chipProperty = (ChipCFD455CRGBVExtendProperty)obj;

            // The setters run first and write into the target's registers; each channel object
            // then copies itself to its counterpart. SoftReset and ScanType must be copied through
            // properties because they live in fields of this class.
            chipProperty.IsAdvancedMode = IsAdvancedMode;
            chipProperty.GrayDepth = GrayDepth;
            chipProperty.SubField = SubField;
            chipProperty.DoubleFreq = DoubleFreq;
            chipProperty.SoftReset = SoftReset;
            chipProperty.MixFreq = MixFreq;
            chipProperty.LineBlankingBeginTime = LineBlankingBeginTime;
            chipProperty.ScanType = ScanType;

            chipProperty.RedGain = RedGain;
            chipProperty.GreenGain = GreenGain;
            chipProperty.BlueGain = BlueGain;

            // The && chain stops at the first channel whose CopyTo fails, so later channels are
            // left as they were and the method returns false.
            if (RedProperty.CopyTo(chipProperty.RedProperty)
                && GreenProperty.CopyTo(chipProperty.GreenProperty)
                && BlueProperty.CopyTo(chipProperty.BlueProperty)
                && VRedProperty.CopyTo(chipProperty.VRedProperty))
            {
                return true;
            }
            return false;
        }


        public override object Clone()
        {
            ChipCFD455CRGBVExtendProperty extendProperty = new ChipCFD455CRGBVExtendProperty();
            // A failed copy yields null rather than a partly filled instance.
            if (!this.CopyTo(extendProperty))
            {
                return null;
            }

            return extendProperty;
        }

        public byte[] GetFirstGroupBytes()
        {
            // Each channel contributes its low byte and then its high byte, in the order red,
            // green, blue, VRed; for example a red value of 0x1234 gives bytes 0x34, 0x12.
            byte[] cmdValue = new byte[RegistorDataLen];

            //RED通道:
            cmdValue[0] = (byte)RedProperty.FirstRegValue;
            cmdValue[1] = (byte)(RedProperty.FirstRegValue >> 8);

            //GREEN通道:
            cmdValue[2] = (byte)GreenProperty.FirstRegValue;
            cmdValue[3] = (byte)(GreenProperty.FirstRegValue >> 8);

            //BLUE通道:
            cmdValue[4] = (byte)BlueProperty.FirstRegValue;
            cmdValue[5] = (byte)(BlueProperty.FirstRegValue >> 8);

            //VRED通道:
            cmdValue[6] = (byte)VRedProperty.FirstRegValue;
            cmdValue[7] = (byte)(VRedProperty.FirstRegValue >> 8);

            // Byte 6 then holds the advanced-mode flag alone, which ToArray writes again at offset
            // 147, that is 141 + 6.
            cmdValue[6] = (byte)(IsAdvancedMode ? 1 : 0);

            return cmdValue;
        }


        public byte[] GetSecondGroupBytes()
        {
            byte[] cmdValue = new byte[RegistorDataLen] { 
                (byte)RedProperty.SecondRegValue, (byte)(RedProperty.SecondRegValue >> 8), 
                (byte)GreenProperty.SecondRegValue, (byte)(GreenProperty.SecondRegValue >> 8), 
                (byte)BlueProperty.SecondRegValue, (byte)(BlueProperty.SecondRegValue >> 8),
                (byte)VRedProperty.SecondRegValue, (byte)(VRedProperty.SecondRegValue >> 8)
            };

            return cmdValue;
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] cmdValue = new byte[RegistorDataLen];

            //RED通道:
            cmdValue[0] = (byte)RedProperty.ThirdRegValue;
            cmdValue[1] = (byte)(RedProperty.ThirdRegValue >> 8);

            //GREEN通道:
            cmdValue[2] = (byte)GreenProperty.ThirdRegValue;
            cmdValue[3] = (byte)(GreenProperty.ThirdRegValue >> 8);

            //BLUE通道:
            cmdValue[4] = (byte)BlueProperty.ThirdRegValue;
            cmdValue[5] = (byte)(BlueProperty.ThirdRegValue >> 8);

            //VRED通道:
            cmdValue[6] = (byte)VRedProperty.ThirdRegValue;
            cmdValue[7] = (byte)(VRedProperty.ThirdRegValue >> 8);

            return cmdValue;
        }

        public byte[] GetFourthGroupBytes()
        {
            // Six bytes for red, green and blue only; VRed's fourth register is not packed.
            byte[] cmdValue = new byte[RegistorDataLen - 2];

            cmdValue[0] = (byte)RedProperty.FourthRegValue;
            cmdValue[1] = (byte)(RedProperty.FourthRegValue >> 8);
            cmdValue[2] = (byte)GreenProperty.FourthRegValue;
            cmdValue[3] = (byte)(GreenProperty.FourthRegValue >> 8);
            cmdValue[4] = (byte)BlueProperty.FourthRegValue;
            cmdValue[5] = (byte)(BlueProperty.FourthRegValue >> 8);

            return cmdValue;
        }

        public byte[] GetFifthGroupBytes()
        {
            // VRed's fifth register, which holds LineBlankingBeginTime, is not packed here;
            // ToArray writes that value separately at offset 350.
            byte[] cmdValue = new byte[RegistorDataLen - 2];

            cmdValue[0] = (byte)RedProperty.FifthRegValue;
            cmdValue[1] = (byte)(RedProperty.FifthRegValue >> 8);
            cmdValue[2] = (byte)GreenProperty.FifthRegValue;
            cmdValue[3] = (byte)(GreenProperty.FifthRegValue >> 8);
            cmdValue[4] = (byte)BlueProperty.FifthRegValue;
            cmdValue[5] = (byte)(BlueProperty.FifthRegValue >> 8);

            return cmdValue;
        }

        public bool FromFirstGroupBytes(byte[] data)
        {
            // Null or anything shorter than eight bytes is rejected before any register changes;
            // longer arrays are accepted and bytes past index 7 are ignored.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            // Rebuilds each 16-bit value little-endian: bytes 0x34, 0x12 give 0x34 + 0x1200 =
            // 0x1234.
            RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }
            RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            VRedProperty.ThirdRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Six bytes suffice here, and VRed's fourth register keeps its value.
            if (data == null || data.Length < RegistorDataLen - 2)
            {
                return false;
            }

            RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));

            return true;
        }

        public bool FromFifthGroupBytes(byte[] data)
        {
            if (data == null || data.Length < RegistorDataLen - 2)
            {
                return false;
            }

            RedProperty.FifthRegValue = (ushort)(data[0] + (data[1] << 8));
            GreenProperty.FifthRegValue = (ushort)(data[2] + (data[3] << 8));
            BlueProperty.FifthRegValue = (ushort)(data[4] + (data[5] << 8));

            return true;
        }

        public ChipCommonData.RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            throw new NotImplementedException();
        }

        public ChipCommonData.RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            throw new NotImplementedException();
        }

        public ChipCommonData.RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            throw new NotImplementedException();
        }

        public List<ChipCommonData.RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            throw new NotImplementedException();
        }

        public ChipCommonData.RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The table must be longer than 256 bytes. The groups are copied in order from first to
        /// fifth, and the single bytes at 147, 360 and 350 are written afterwards, so the value at
        /// 147 replaces the copied first-group byte.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 256)
            {
                data[35] = 3;

                byte[] datamMember1 = ((ChipInterface.IFirstGroupRegistor)this).GetFirstGroupBytes();
                if ((datamMember1 != null) && (datamMember1.Length != 0))
                {
                    System.Array.Copy(datamMember1, 0, data, FirstRegisterAddr, datamMember1.Length);
                }

                byte[] datamMember2 = ((ChipInterface.ISecondGroupRegistor)this).GetSecondGroupBytes();
                if ((datamMember2 != null) && (datamMember2.Length != 0))
                {
                    System.Array.Copy(datamMember2, 0, data, SecondRegisterAddr, datamMember2.Length);
                }

                byte[] datamMember3 = ((ChipInterface.IThirdGroupRegistor)this).GetThirdGroupBytes();
                if ((datamMember3 != null) && (datamMember3.Length != 0))
                {
                    System.Array.Copy(datamMember3, 0, data, ThirdRegisterAddr, datamMember3.Length);
                }

                byte[] datamMember4 = ((ChipInterface.IFourthGroupRegistor)this).GetFourthGroupBytes();
                if ((datamMember4 != null) && (datamMember4.Length != 0))
                {
                    System.Array.Copy(datamMember4, 0, data, FourthRegisterAddr, datamMember4.Length);
                }

                byte[] datamMember5 = ((ChipInterface.IFifthGroupRegistor)this).GetFifthGroupBytes();
                if ((datamMember5 != null) && (datamMember5.Length != 0))
                {
                    System.Array.Copy(datamMember5, 0, data, FifthRegisterAddr, datamMember5.Length);
                }

                data[147] = (byte)(IsAdvancedMode ? 1 : 0);
                // SoftReset is stored as the marker 0x55 or as 0, and FromArray treats only 0x55
                // as true.
                data[360] = (byte)(SoftReset ? 0x55 : 0);
                data[350] = LineBlankingBeginTime;

                return true;
            }

            return false;
        }

        /// <summary>
        /// The table must be exactly MAX_PARAMETER_TABLE_LEN bytes long. Groups are read from the
        /// same offsets ToArray writes, and the loaded object is then handed to scanProperty.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // One eight-byte buffer is reused; the fourth and fifth copies fill only bytes 0 to 5,
            // and their readers ignore bytes 6 and 7, which still hold third-group data.
            byte[] registorValue = new byte[RegistorDataLen];

            System.Array.Copy(data, FirstRegisterAddr, registorValue, 0, RegistorDataLen);
            ((ChipInterface.IFirstGroupRegistor)this).FromFirstGroupBytes(registorValue);

            System.Array.Copy(data, SecondRegisterAddr, registorValue, 0, RegistorDataLen);
            ((ChipInterface.ISecondGroupRegistor)this).FromSecondGroupBytes(registorValue);

            System.Array.Copy(data, ThirdRegisterAddr, registorValue, 0, RegistorDataLen);
            ((ChipInterface.IThirdGroupRegistor)this).FromThirdGroupBytes(registorValue);

            System.Array.Copy(data, FourthRegisterAddr, registorValue, 0, RegistorDataLen - 2);
            ((ChipInterface.IFourthGroupRegistor)this).FromFourthGroupBytes(registorValue);

            System.Array.Copy(data, FifthRegisterAddr, registorValue, 0, RegistorDataLen - 2);
            ((ChipInterface.IFifthGroupRegistor)this).FromFifthGroupBytes(registorValue);

            // Offset 147 is byte 6 of the first group, already loaded into VRed's first register,
            // so this re-applies only bit 0 through the setter.
            IsAdvancedMode = (data[147] & 0x01) == 1;

            LineBlankingBeginTime = data[350];

            SoftReset = (data[360] == 0x55);

            // scanProperty is passed by ref, and this instance itself, not a copy, becomes its
            // chip property.
            scanProperty.ChipPropey = this;

            return true;
        }




        #region 恒流配置

        /********************新增基于恒流配置**************/

        /// <summary>
        /// R通道增益值
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                // Gain is the 6-bit field 5..0 of each colour's first register, so it ranges from
                // 0 to 63, the same register values as the 64-step gain table.
                return UShortOperation.GetBitsValue(RedProperty.FirstRegValue, 5, 0);
            }
            set
            {
                RedProperty.FirstRegValue = UShortOperation.SetBitsValue(RedProperty.FirstRegValue, 5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// G通道增益值
        /// </summary>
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

        /// <summary>
        /// B通道增益值
        /// </summary>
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
        /// Not mapped to any register, so ToArray does not serialize it and FromArray does not set
        /// it.
        /// </summary>
        [XmlIgnore]
        public int VRedGain { get; set; }

        #endregion


        #region  兼容1.0.6X板卡电流计算时候提到的方法
        /// <summary>
        /// 配置灰度深度时候是否需要先读取灰深计算方式
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegisterBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 电流缩放比例，比如该数值为5表明实际下发给 板卡的电流值会在
        /// 点击发送目标值基础之上缩小五倍；该缩放主要用于方便对点发送电流值
        /// 60000/5 类似这样的换算
        /// </summary>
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

        /// <summary>
        /// Starts at 0 and is read or written only through GainMappingScale in this class.
        /// </summary>
        private int _gainMappingScale = 0;

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // Each read builds a fresh default table; the setter stores into _currentGainStepInfo,
            // which the gain lookups below use instead.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// 创建默认的电流
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // 64 steps match the 6-bit gain field, so a step and its register value are the same
            // number.
            info.TotalStep = 64;

            for (int index = 0; index < info.TotalStep; index++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();

                byte grabValue = (byte)index;

                // grab6 down to grab1 are bits 5 down to 0 of the step, weighted 16, 8, 4, 2, 1
                // and 0.5 below, so their weighted sum equals index / 2.
                byte grab6 = (byte)((grabValue >> 5) & 0x1);
                byte grab5 = (byte)((grabValue >> 4) & 0x1);
                byte grab4 = (byte)((grabValue >> 3) & 0x1);
                byte grab3 = (byte)((grabValue >> 2) & 0x1);
                byte grab2 = (byte)((grabValue >> 1) & 0x1);
                byte grab1 = (byte)((grabValue >> 0) & 0x1);

                mapping.RegistorValue = index;
                // Gain is (index / 2 + 8.5) / 40: step 0 gives 8.5 / 40 = 0.2125, step 20 gives
                // 18.5 / 40 = 0.4625, and step 63 gives 40 / 40 = 1.0.
                mapping.CurrentGain = (float)(((grab6 * 16) + (grab5 * 8) + (grab4 * 4) + (grab3 * 2) + grab2 + (grab1 * 0.5) + 8.5) / 40);

                info.GainStepMapping.Add(index, mapping);
            }

            return info;
        }

        /// <summary>
        /// 已知换算公式：恒流输出电流 = 0.6 * 增益系数 * 24 * 1000 / R
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // For example, a gain of 1.0 with R = 1000 gives 0.6 * 1.0 * 24000 / 1000 = 14.4; a
            // zero resistance does not throw, because float division yields infinity or NaN.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        /// <summary>
        /// 已知换算公式：恒流输出电流 = 0.6 * 增益系数 * 24 * 1000 / R
        /// </summary>
        /// <param name="resitanceValue"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is the inverse of GetCurrentFromGain: 14.4 with R = 1000 gives 14.4 * 1000 /
            // 14400 = 1.0.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 63 is the top of the table, so the default is register 63 with gain 1.0 unless
            // the table was replaced through the CurrentGainStepInfo setter.
            defalutStep = 63;
            var registorGain = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = registorGain.RegistorValue;
            currentGain = registorGain.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the default 64 steps baseValue is 1 and the step equals the register value;
            // with 32 steps it is 2, so register 45 maps to step 22. A TotalStep above 64 makes
            // baseValue 0, and the integer division then throws.
            int baseValue = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / baseValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // A null table leaves both outputs at 0; otherwise they come from the first and last
            // steps, which are 0.2125 and 1.0 in the default table.
            if (_currentGainStepInfo != null)
            {
                int maxStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> triggerReadcommandList = new List<RegisterCmdInfo>();

            // Only the first group is sent because it holds the 6-bit gain fields; its address
            // pairs high word 0x0200 with FirstRegisterAddr, 141, as the low word.
            RegisterCmdInfo reginfo = new RegisterCmdInfo();
            reginfo.RegisterType = RegisterGroupType.FirstRegister;
            reginfo.RegisterData = ((ChipInterface.IFirstGroupRegistor)this).GetFirstGroupBytes();
            reginfo.Address = new ChipCommonData.RegisterAddress() { HightAddress = 0x0200, LowAddress = (ushort)FirstRegisterAddr };
            triggerReadcommandList.Add(reginfo);
            return triggerReadcommandList;
        }


        #endregion

        #region MyRegion


        /// <summary>
        /// 非高刷的项目，默认值的读写时间也相对较长，
        /// 造成首次加载会点灯，用户去配置数据时候会出现参数不一致
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // Asks the group strategy registered for this chip type which group applies before the
            // download command, and takes the value of the first entry; any name other than
            // CFD455C or C8455 leaves the registers unchanged.
            string chipGroupName = ChipCFD455CGroupManager.GetChipGroupStrategy((int)ChipType)
                .Order<IChipGroupMember, string>(this, ChipGroupManager.EnumBehaviourType.BeforeDownCMD)
                .FirstOrDefault().Value;
            if (chipGroupName == "CFD455C")
            {
                SetCFD455CRegDefaultValue();
            }
            else if (chipGroupName == "C8455")
            {
                SetC8455RegDefaultValue();
            }

        }

        private void SetCFD455CRegDefaultValue()
        {
            // Setting all bits of the colour first registers makes each gain read 63, the stored
            // scan field 63 and SubField 8; _scanType is not updated, so ScanType keeps its
            // previous value. VRed's fifth register set to 3 makes LineBlankingBeginTime read 3.
            RedProperty.FirstRegValue = 65535;
            GreenProperty.FirstRegValue = 65535;
            BlueProperty.FirstRegValue = 65535;
            VRedProperty.FifthRegValue = 3;

            RedProperty.SecondRegValue = 62088;
            GreenProperty.SecondRegValue = 13960;
            BlueProperty.SecondRegValue = 56968;
            RedProperty.ThirdRegValue = 44129;
            GreenProperty.ThirdRegValue = 40033;
            BlueProperty.ThirdRegValue = 40033;

            RedProperty.FourthRegValue = 4237;
            GreenProperty.FourthRegValue = 5773;
            BlueProperty.FourthRegValue = 6285;

            RedProperty.FifthRegValue = 62517;
            GreenProperty.FifthRegValue = 62517;
            BlueProperty.FifthRegValue = 62517;
        }

        private void SetC8455RegDefaultValue()
        {
            // The first-register and VRed values match the CFD455C defaults, and the fifth
            // registers are the same too; the two variants differ in the second, third and fourth
            // register values.
            RedProperty.FirstRegValue = 65535;
            GreenProperty.FirstRegValue = 65535;
            BlueProperty.FirstRegValue = 65535;
            VRedProperty.FifthRegValue = 3;

            RedProperty.SecondRegValue = 65260;
            GreenProperty.SecondRegValue = 29420;
            BlueProperty.SecondRegValue = 47852;
            RedProperty.ThirdRegValue = 45024;
            GreenProperty.ThirdRegValue = 40416;
            BlueProperty.ThirdRegValue = 40288;

            RedProperty.FourthRegValue = 7309;
            GreenProperty.FourthRegValue = 4749;
            BlueProperty.FourthRegValue = 6285;

            RedProperty.FifthRegValue = 62517;
            GreenProperty.FifthRegValue = 62517;
            BlueProperty.FifthRegValue = 62517;
        }

        #endregion

        #region IChipGroupMember 成员

        ChipType IChipGroupMember.ChipType
        {
            get
            {
                // Returns base.ChipType, which the constructor sets to ChipTypeCFD455C.
                return this.ChipType;
            }
        }

        #endregion
    }
}
