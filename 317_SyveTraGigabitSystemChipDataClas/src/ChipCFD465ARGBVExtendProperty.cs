/*
 * Keeps the CFD465A driver registers as five 16-bit register groups per colour channel (red,
 * green, blue and a fourth VRed set) and maps named settings onto bit fields of those values. Most
 * setters write the same field into red, green and blue while most getters read red only, so the
 * channels stay in step only when changed through these properties. The group byte methods pack
 * each register little-endian into arrays, ToArray copies them into a parameter table at fixed
 * offsets and FromArray reads them back. Current-gain support rests on a 64-step table that maps
 * the 6-bit gain field to a gain value.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipCFD465ARGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, IFirstGroupRegistor, ISecondGroupRegistor, IThirdGroupRegistor, IFourthGroupRegistor, IFifthGroupRegistor
    {
        /// <summary>
        /// One register set per channel; VRed takes part in the first three groups only, since the
        /// fourth and fifth group byte methods pack red, green and blue alone.
        /// </summary>
        public ChipCFD465AExtendProperty RedProperty = new ChipCFD465AExtendProperty();
        public ChipCFD465AExtendProperty GreenProperty = new ChipCFD465AExtendProperty();
        public ChipCFD465AExtendProperty BlueProperty = new ChipCFD465AExtendProperty();
        public ChipCFD465AExtendProperty VRedProperty = new ChipCFD465AExtendProperty();

        /// <summary>
        /// Eight bytes covers four channels at two bytes each; the fourth and fifth groups use six
        /// because they leave out VRed.
        /// </summary>
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Every StartIndex property returns this same value.
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x02000000;
        private int _gainMappingScale;
        private CurrentGainStepInfo _currentGainStepInfo;
        /// <summary>
        /// Bits 4..0 of VRed's fifth register, so 0 to 31; as VRed is left out of the fifth group
        /// bytes, ToArray writes this value to data[350] and FromArray restores it from there.
        /// </summary>
        public byte LineBlankingBeginTime
        {
            get
            {
                return (byte)VRedProperty.FifthRegValue.GetBitsValue(4, 0);
            }
            set
            {
                VRedProperty.FifthRegValue = VRedProperty.FifthRegValue.SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// Not held in any register: ToArray writes 0x55 to data[360] when set, and FromArray
        /// treats only 0x55 as true.
        /// </summary>
        public bool SoftReset { get; set; }

        /// <summary>
        /// Starts at 128 but reaches the registers only when the setter runs; the getter returns
        /// this stored byte, so FromArray leaves it unchanged.
        /// </summary>
        private byte _scanType = 128;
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
                // Subtraction binds tighter than &, so this is (_scanType - 1) & 0x3F: 16 stores
                // 15, 64 stores 63, and both 0 and the default 128 wrap to 63.
                byte scantype = (byte) (_scanType - 1 & 0x3F);
                this.RedProperty.FirstRegValue = this.RedProperty.FirstRegValue.SetBitsValue(11, 6, scantype);
                this.GreenProperty.FirstRegValue = this.GreenProperty.FirstRegValue.SetBitsValue(11, 6, scantype);
                this.BlueProperty.FirstRegValue = this.BlueProperty.FirstRegValue.SetBitsValue(11, 6, scantype);
            }
        }

        /// <summary>
        /// Bit 0 of VRed's first register.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                byte bitsValue = (byte)VRedProperty.FirstRegValue.GetBitsValue(0, 0);
                return bitsValue == 1;
            }
            set
            {
                VRedProperty.FirstRegValue = VRedProperty.FirstRegValue.SetBitsValue(0, 0, value ? (ushort)1 : (ushort)0);
            }
        }
        public byte SubField
        {
            get
            {
                // Reads bits 13..12 of red's first register as a power of two times 4, giving 4,
                // 8, 16 or 32.
                double subField = Math.Pow(2.0, (byte)this.RedProperty.FirstRegValue.GetBitsValue(13, 12));
                return (byte)(4 * subField);
            }
            set
            {
                byte subField001 = 0;
                switch (value)
                {
                    case 4:
                        subField001 = 0;
                        break;
                    case 8:
                        subField001 = 1;
                        break;
                    case 16:
                        subField001 = 2;
                        break;
                    // Any value other than 4, 8 or 16 lands here, so 32 and also 5 both read back
                    // as 32.
                    default:
                        subField001 = 3;
                        break;
                }
                this.RedProperty.FirstRegValue = this.RedProperty.FirstRegValue.SetBitsValue(13, 12, subField001);
                this.GreenProperty.FirstRegValue = this.GreenProperty.FirstRegValue.SetBitsValue(13, 12, subField001);
                this.BlueProperty.FirstRegValue = this.BlueProperty.FirstRegValue.SetBitsValue(13, 12, subField001);
            }
        }

        public byte GrayDepth
        {
            get
            {
                // The depth is stored as 14 minus the depth in two bits, so 14 stores 0, 12 stores
                // 2 and 11 stores 3; only depths 11 to 14 fit.
                byte regValue = (byte)this.RedProperty.SecondRegValue.GetBitsValue(3, 2);
                return (byte)(14 - regValue);
            }
            set
            {
                this.RedProperty.SecondRegValue = this.RedProperty.SecondRegValue.SetBitsValue(3, 2, (ushort)(14 - value));
                this.GreenProperty.SecondRegValue = this.GreenProperty.SecondRegValue.SetBitsValue(3, 2, (ushort)(14 - value));
                this.BlueProperty.SecondRegValue = this.BlueProperty.SecondRegValue.SetBitsValue(3, 2, (ushort)(14 - value));
            }
        }

        /// <summary>
        /// Bit 2 of the third register.
        /// </summary>
        public bool EnGCLKMutiRate
        {
            get
            {
                byte regValue = (byte)this.RedProperty.ThirdRegValue.GetBitsValue(2, 2);
                return regValue == 1;
            }
            set
            {
                this.RedProperty.ThirdRegValue = this.RedProperty.ThirdRegValue.SetBitsValue(2, 2, (ushort)(value ? 1 : 0));
                this.GreenProperty.ThirdRegValue = this.GreenProperty.ThirdRegValue.SetBitsValue(2, 2, (ushort)(value ? 1 : 0));
                this.BlueProperty.ThirdRegValue = this.BlueProperty.ThirdRegValue.SetBitsValue(2, 2, (ushort)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// Bit 15 of the third register.
        /// </summary>
        public bool GclkDoubleLine
        {
            get
            {
                byte regValue = (byte)this.RedProperty.ThirdRegValue.GetBitsValue(15, 15);
                return regValue == 1;
            }
            set
            {
                this.RedProperty.ThirdRegValue = this.RedProperty.ThirdRegValue.SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
                this.GreenProperty.ThirdRegValue = this.GreenProperty.ThirdRegValue.SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
                this.BlueProperty.ThirdRegValue = this.BlueProperty.ThirdRegValue.SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Bit 3 of the fifth register, 0 or 1.
        /// </summary>
        public byte SRAMSetting
        {
            get
            {
                return (byte)this.RedProperty.FifthRegValue.GetBitsValue(3, 3);
            }
            set
            {
                this.RedProperty.FifthRegValue = this.RedProperty.FifthRegValue.SetBitsValue(3, 3, value);
                this.GreenProperty.FifthRegValue = this.GreenProperty.FifthRegValue.SetBitsValue(3, 3, value);
                this.BlueProperty.FifthRegValue = this.BlueProperty.FifthRegValue.SetBitsValue(3, 3, value);
            }
        }

        /// <summary>
        /// Bits 14..12 of the fifth register, 0 to 7.
        /// </summary>
        public byte LowAshPaySetting
        {
            get
            {
                return (byte)this.RedProperty.FifthRegValue.GetBitsValue(14, 12);
            }
            set
            {
                this.RedProperty.FifthRegValue = this.RedProperty.FifthRegValue.SetBitsValue(14, 12, value);
                this.GreenProperty.FifthRegValue = this.GreenProperty.FifthRegValue.SetBitsValue(14, 12, value);
                this.BlueProperty.FifthRegValue = this.BlueProperty.FifthRegValue.SetBitsValue(14, 12, value);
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
        /// Bits 15..14 of the first register, 0 to 3; with the gain in bits 5..0, scan type in
        /// 11..6 and sub-field in 13..12, every bit of the red, green and blue first registers
        /// belongs to a named field.
        /// </summary>
        public byte LowAshImport
        {
            get
            {
                return (byte)RedProperty.FirstRegValue.GetBitsValue(15, 14);
            }
            set
            {
                RedProperty.FirstRegValue = RedProperty.FirstRegValue.SetBitsValue(15, 14, value);
                GreenProperty.FirstRegValue = GreenProperty.FirstRegValue.SetBitsValue(15, 14, value);
                BlueProperty.FirstRegValue = BlueProperty.FirstRegValue.SetBitsValue(15, 14, value);
            }
        }
        /// <summary>
        /// Register values are not set to chip defaults here; that takes
        /// SetChipRegisterDefaultValue. The gain table is built now so the gain methods work right
        /// after construction.
        /// </summary>
        public ChipCFD465ARGBVExtendProperty()
        {
            this.ChipType = ChipType.CFD465A;
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        /// <summary>
        /// Low byte first, in the order red, green, blue, VRed.
        /// </summary>
        public byte[] GetFirstGroupBytes()
        {
            byte[] regData = new byte[8];
            regData[0] = (byte)this.RedProperty.FirstRegValue;
            regData[1] = (byte)(this.RedProperty.FirstRegValue >> 8);
            regData[2] = (byte)this.GreenProperty.FirstRegValue;
            regData[3] = (byte)(this.GreenProperty.FirstRegValue >> 8);
            regData[4] = (byte)this.BlueProperty.FirstRegValue;
            regData[5] = (byte)(this.BlueProperty.FirstRegValue >> 8);
            regData[6] = (byte)this.VRedProperty.FirstRegValue;
            regData[7] = (byte)(this.VRedProperty.FirstRegValue >> 8);
            // Byte 6 is replaced by the advanced-mode flag alone, so only bit 0 of VRed's low byte
            // goes out; the high byte at index 7 is kept.
            regData[6] = (byte)(this.IsAdvancedMode ? 1 : 0);
            return regData;
        }

        public byte[] GetSecondGroupBytes()
        {
            byte[] regDatas = {
                                  (byte)this.RedProperty.SecondRegValue,(byte)(this.RedProperty.SecondRegValue >> 8),
                                  (byte)this.GreenProperty.SecondRegValue,(byte)(this.GreenProperty.SecondRegValue >> 8),
                                  (byte)this.BlueProperty.SecondRegValue,(byte)(this.BlueProperty.SecondRegValue >> 8),
                                  (byte)this.VRedProperty.SecondRegValue,(byte)(this.VRedProperty.SecondRegValue >> 8)
                              };
            return regDatas;
        }

        public byte[] GetThirdGroupBytes()
        {
            byte[] regDatas = {
                                  (byte)this.RedProperty.ThirdRegValue,(byte)(this.RedProperty.ThirdRegValue >> 8),
                                  (byte)this.GreenProperty.ThirdRegValue,(byte)(this.GreenProperty.ThirdRegValue >> 8),
                                  (byte)this.BlueProperty.ThirdRegValue,(byte)(this.BlueProperty.ThirdRegValue >> 8),
                                  (byte)this.VRedProperty.ThirdRegValue,(byte)(this.VRedProperty.ThirdRegValue >> 8)
                              };
            return regDatas;
        }

        /// <summary>
        /// Six bytes: red, green and blue only, with no VRed pair.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            byte[] regDatas = {
                                  (byte)this.RedProperty.FourthRegValue,(byte)(this.RedProperty.FourthRegValue >> 8),
                                  (byte)this.GreenProperty.FourthRegValue,(byte)(this.GreenProperty.FourthRegValue >> 8),
                                  (byte)this.BlueProperty.FourthRegValue,(byte)(this.BlueProperty.FourthRegValue >> 8)
                              };
            return regDatas;
        }

        public byte[] GetFifthGroupBytes()
        {
            byte[] regDatas = {
                                  (byte)this.RedProperty.FifthRegValue,(byte)(this.RedProperty.FifthRegValue >> 8),
                                  (byte)this.GreenProperty.FifthRegValue,(byte)(this.GreenProperty.FifthRegValue >> 8),
                                  (byte)this.BlueProperty.FifthRegValue,(byte)(this.BlueProperty.FifthRegValue >> 8)
                              };
            return regDatas;
        }

        /// <summary>
        /// Returns false and changes nothing when data is null or shorter than eight bytes; bytes
        /// past the eighth are ignored. Example: data[0] = 0xFF and data[1] = 0xDF give red 0xDFFF.
        /// </summary>
        public bool FromFirstGroupBytes(byte[] data)
        {
            if (null == data || data.Length < RegistorDataLen)
            {
                return false;
            }
            this.RedProperty.FirstRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FirstRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FirstRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.FirstRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        public bool FromSecondGroupBytes(byte[] data)
        {
            if (null == data || data.Length < RegistorDataLen)
            {
                return false;
            }
            this.RedProperty.SecondRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.SecondRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.SecondRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.SecondRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Same as the first group, but also writes a console line when rejecting the input.
        /// </summary>
        public bool FromThirdGroupBytes(byte[] data)
        {
            if (null == data || data.Length < RegistorDataLen)
            {
                Console.WriteLine("CFD465A ChipCFD465ARGBVExtendProperty:ThirdGroupBytes is null ");
                return false;
            }
            this.RedProperty.ThirdRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.ThirdRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.ThirdRegValue = (ushort)(data[4] + (data[5] << 8));
            this.VRedProperty.ThirdRegValue = (ushort)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// Needs only six bytes and leaves VRed's fourth register untouched.
        /// </summary>
        public bool FromFourthGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }
            this.RedProperty.FourthRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FourthRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FourthRegValue = (ushort)(data[4] + (data[5] << 8));
            return true;
        }

        /// <summary>
        /// Needs six bytes; VRed's fifth register, where LineBlankingBeginTime lives, is left as it
        /// was.
        /// </summary>
        public bool FromFifthGroupBytes(byte[] data)
        {
            if (null == data || data.Length < 6)
            {
                return false;
            }
            this.RedProperty.FifthRegValue = (ushort)(data[0] + (data[1] << 8));
            this.GreenProperty.FifthRegValue = (ushort)(data[2] + (data[3] << 8));
            this.BlueProperty.FifthRegValue = (ushort)(data[4] + (data[5] << 8));
            return true;
        }

        /// <summary>
        /// Returns false for any other type. Named settings are assigned first, then the four
        /// channel register sets; &amp;&amp; stops at the first channel copy that returns false,
        /// leaving later channels uncopied. The target keeps its own GainMappingScale, VRedGain and
        /// gain table.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipCFD465ARGBVExtendProperty))
            {
                return false;
            }
            ChipCFD465ARGBVExtendProperty customObj = (ChipCFD465ARGBVExtendProperty)obj;
            customObj.LineBlankingBeginTime = LineBlankingBeginTime;
            customObj.IsAdvancedMode = IsAdvancedMode;
            customObj.EnGCLKMutiRate = EnGCLKMutiRate;
            customObj.GclkDoubleLine = GclkDoubleLine;
            customObj.GrayDepth = GrayDepth;
            customObj.SubField = SubField;
            customObj.ScanType = ScanType;
            customObj.RedGain = RedGain;
            customObj.SoftReset = SoftReset;
            customObj.GreenGain = GreenGain;
            customObj.BlueGain = BlueGain;
            return RedProperty.CopyTo(customObj.RedProperty)
                && GreenProperty.CopyTo(customObj.GreenProperty)
                && BlueProperty.CopyTo(customObj.BlueProperty)
                && VRedProperty.CopyTo(customObj.VRedProperty);
        }

        /// <summary>
        /// Returns null when CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipCFD465ARGBVExtendProperty extProp = new ChipCFD465ARGBVExtendProperty();
            if (CopyTo(extProp))
            {
                return extProp;
            }
            return null;
        }

        /// <summary>
        /// GrayDepth and ScanType are taken from scanProperty first, which rewrites bits in the
        /// red, green and blue registers before they are packed. When data is null or not longer
        /// than MAX_SCANNER_IMAGE_INDEX nothing is written and false is returned.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            this.GrayDepth = scanProperty.GrayDepth;
            this.ScanType = (byte)scanProperty.StandardLedModuleProp.ScanType;
            if (null != data && data.Length > MaxValueInfo.MAX_SCANNER_IMAGE_INDEX)
            {
                data[SendDataType.ScanBoardWriteChipRegistorAddr] = 3;
                byte[] firstGroupData = GetFirstGroupBytes();
                if (null != firstGroupData && firstGroupData.Length > 0)
                {
                    // Groups land at offsets 141, 234, 113, 245 and 344; the fifth group's six
                    // bytes fill 344 to 349, just before data[350].
                    Array.Copy(firstGroupData, 0, data, FirstRegisterAddr, firstGroupData.Length);
                }
                byte[] secondGroupData = GetSecondGroupBytes();
                if (null != secondGroupData && secondGroupData.Length > 0)
                {
                    Array.Copy(secondGroupData, 0, data, SecondRegisterAddr, secondGroupData.Length);
                }
                byte[] thirdGroupData = GetThirdGroupBytes();
                if (null != thirdGroupData && thirdGroupData.Length > 0)
                {
                    Array.Copy(thirdGroupData, 0, data, ThirdRegisterAddr, thirdGroupData.Length);
                }
                byte[] fourthGroupData = GetFourthGroupBytes();
                if (null != fourthGroupData && fourthGroupData.Length > 0)
                {
                    Array.Copy(fourthGroupData, 0, data, FourthRegisterAddr, fourthGroupData.Length);
                }
                byte[] fifthGroupData = GetFifthGroupBytes();
                if (null != fifthGroupData && fifthGroupData.Length > 0)
                {
                    Array.Copy(fifthGroupData, 0, data, FifthRegisterAddr, fifthGroupData.Length);
                }
                data[360] = (byte)(SoftReset ? 0x55 : 0x00);
                // Offset 147 is 141 + 6, the VRed low byte inside the first group, rewritten here
                // with the same advanced flag.
                data[147] = (byte)(IsAdvancedMode ? 1 : 0);
                data[350] = this.LineBlankingBeginTime;
                return true;
            }
            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Only a table of exactly MAX_PARAMETER_TABLE_LEN bytes is accepted.
            if (null == data || data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            // One buffer serves all five groups; for the fourth and fifth only six bytes are
            // copied, so bytes 6 and 7 still hold third-group data, which those readers ignore.
            byte[] regData = new byte[RegistorDataLen];
            Array.Copy(data, FirstRegisterAddr, regData, 0, RegistorDataLen);
            this.FromFirstGroupBytes(regData);
            Array.Copy(data, SecondRegisterAddr, regData, 0, RegistorDataLen);
            this.FromSecondGroupBytes(regData);
            Array.Copy(data, ThirdRegisterAddr, regData, 0, RegistorDataLen);
            this.FromThirdGroupBytes(regData);
            Array.Copy(data, FourthRegisterAddr, regData, 0, 6);
            this.FromFourthGroupBytes(regData);
            Array.Copy(data, FifthRegisterAddr, regData, 0, 6);
            this.FromFifthGroupBytes(regData);
            // Re-reads the same bit the first group just loaded from offset 147.
            this.IsAdvancedMode = (data[147] & 1) == 1;
            this.SoftReset = data[360] == 0x55;
            // Applied after the fifth group so these bits of VRed's fifth register come from
            // data[350].
            this.LineBlankingBeginTime = data[350];
            // The scan property is pointed at this instance itself, not a copy.
            scanProperty.ChipPropey = this;
            return true;
        }

        /// <summary>
        /// Each channel's gain is bits 5..0 of its own first register, 0 to 63, matching the 64
        /// table steps.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return this.RedProperty.FirstRegValue.GetBitsValue(5, 0);
            }
            set
            {
                this.RedProperty.FirstRegValue = this.RedProperty.FirstRegValue.SetBitsValue(5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return this.GreenProperty.FirstRegValue.GetBitsValue(5, 0);
            }
            set
            {
                this.GreenProperty.FirstRegValue = this.GreenProperty.FirstRegValue.SetBitsValue(5, 0, (ushort)value);
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return this.BlueProperty.FirstRegValue.GetBitsValue(5, 0);
            }
            set
            {
                this.BlueProperty.FirstRegValue = this.BlueProperty.FirstRegValue.SetBitsValue(5, 0, (ushort)value);
            }
        }

        /// <summary>
        /// Plain stored value with no register behind it.
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get;
            set;
        }

        /// <summary>
        /// No read is expected before sending gain, which fits GetCurrentGainReadCmds returning
        /// null.
        /// </summary>
        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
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
        /// The getter returns the stored table, which starts as the default table and is replaced
        /// by any table assigned through the setter.
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            // Assigning null makes GetGainRange report 0 for both ends.
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Works out to 14400 × gain / resistance; for example gain 1.0 with resistance 1440 gives
        /// 10.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return (0.6f * currentGain * 24 * 1000) / resitanceValue;
        }

        /// <summary>
        /// Approximately the inverse of GetCurrentFromGain: 10 × 1440 / 14400.001 gives about
        /// 0.99999993.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 63 is the top table entry: register value 63 with gain (31.5 + 8.5) / 40 = 1.0.
            defalutStep = 0x3F;
            RegistorGainMapping curRegGainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = curRegGainMapping.RegistorValue;
            currentGain = curRegGainMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // With the default 64 steps the divisor is 1, so the step equals the register value;
            // with 32 steps register 20 maps to step 10. A TotalStep above 64 makes the divisor 0
            // and the division throws DivideByZeroException.
            int gainStep = 64 / _currentGainStepInfo.TotalStep;
            step = registorValue / gainStep;
            // With the default table, register 20 gives (10 + 8.5) / 40 = 0.4625.
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// With the default table minGain is 8.5 / 40 = 0.2125 and maxGain is 1.0.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (null != _currentGainStepInfo)
            {
                int stepCount = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[stepCount - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Sends the whole first group, so scan type, sub-field and the other first-register bits
        /// go with the gains; the low address 141 matches FirstRegisterAddr.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> cmdList = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmd = new RegisterCmdInfo();
            cmd.RegisterType = RegisterGroupType.FIRST;
            cmd.RegisterData = this.GetFirstGroupBytes();
            cmd.Address = new RegisterAddress() { HightAddress = 512, LowAddress = 141 };
            cmdList.Add(cmd);
            return cmdList;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check before iterating.
        /// </summary>
        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            return null;
        }

        /// <summary>
        /// The weighted bits sum to half the step number, so each entry's gain is (i / 2 + 8.5) /
        /// 40, rising linearly from 0.2125 at step 0 to 1.0 at step 63 in steps of 0.0125; keys run
        /// 0 to 63.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 64;
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                byte b5 = (byte)(i >> 5 & 1);
                byte b4 = (byte)(i >> 4 & 1);
                byte b3 = (byte)(i >> 3 & 1);
                byte b2 = (byte)(i >> 2 & 1);
                byte b1 = (byte)(i >> 1 & 1);
                byte b0 = (byte)(i & 1);
                mapping.RegistorValue = (byte)i;
                mapping.CurrentGain = (float)(((b5 * 16) + (b4 * 8) + (b3 * 4) + (b2 * 2) + b1 + (b0 * 0.5) + 8.5f) / 40);
                stepInfo.GainStepMapping.Add(i, mapping);
            }
            return stepInfo;
        }

        public int FirstDataLen
        {
            get { return RegistorDataLen; }
        }

        public int FirstStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        /// <summary>
        /// The five register addresses 141, 234, 113, 245 and 344 are the offsets ToArray and
        /// FromArray use in the parameter table.
        /// </summary>
        public int FirstRegisterAddr
        {
            get { return 141; }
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
            get { return 234; }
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
            get { return 113; }
        }

        /// <summary>
        /// Matches the six bytes that GetFourthGroupBytes packs and FromFourthGroupBytes reads.
        /// </summary>
        public int FourthDataLen
        {
            get { return 6; }
        }

        public int FourthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FourthRegisterAddr
        {
            get { return 245; }
        }

        public int FifthDataLen
        {
            get { return 8; }
        }

        public int FifthStartIndex
        {
            get { return ScannerCMDRegistorStartIndex; }
        }

        public int FifthRegisterAddr
        {
            get { return 344; }
        }

        /// <summary>
        /// Writes all five groups for red, green and blue but only the fifth for VRed, whose other
        /// registers keep their current values. Read back through the properties, 0xDFFF gives gain
        /// 63, SubField 8 and LowAshImport 3, red 0xF288 gives GrayDepth 12, and VRed 0x0001 gives
        /// LineBlankingBeginTime 1.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RedProperty.FirstRegValue = 0xDFFF;
            GreenProperty.FirstRegValue = 0xDFFF;
            BlueProperty.FirstRegValue = 0xDFFF;
            RedProperty.SecondRegValue = 0xF288;
            GreenProperty.SecondRegValue = 0x3688;
            BlueProperty.SecondRegValue = 0xDE88;
            RedProperty.ThirdRegValue = 0xAC61;
            GreenProperty.ThirdRegValue = 0x9C61;
            BlueProperty.ThirdRegValue = 0x9C61;
            RedProperty.FourthRegValue = 0x100D;
            GreenProperty.FourthRegValue = 0x140D;
            BlueProperty.FourthRegValue = 0x180D;
            RedProperty.FifthRegValue = 0x8431;
            GreenProperty.FifthRegValue = 0x8431;
            BlueProperty.FifthRegValue = 0x8431;
            VRedProperty.FifthRegValue = 0x0001;
        }

        /// <summary>
        /// 各组寄存器的发送信息：the groups go out through ToArray and the gain command, so no group
        /// has a command of its own (null, as the CFD435A sibling, 021).
        /// </summary>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetSecondGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetThirdGroupCmdInfo()
        {
            return null;
        }

        /// <summary>
        /// The fourth group's getter has a list return type but also returns null.
        /// </summary>
        public List<RegisterCmdInfo> GetFourthGroupCmdInfo()
        {
            return null;
        }

        public RegisterCmdInfo GetFifthGroupCmdInfo()
        {
            return null;
        }
    }
}
