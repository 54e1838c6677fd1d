/*
 * Combines four ChipMBI5261ExtendProperty register sets (red, green, blue and a fourth VRed set)
 * into one MBI5261 chip configuration. Chip-wide settings such as scan type, gray depth and
 * bad-point removal are written into the same bits of the red, green and blue words, and they are
 * read back from red. The four sets are packed into a 56-byte little-endian group for the special
 * register block and unpacked from it, and GetCurrentGainSendCmds wraps that block in a send
 * command. Gain handling maps the six-bit CurrentGain field of each set to a 64-step table of gain
 * factors built on construction.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipMBI5261RGBVExtendProperty : ChipBaseExtendPropey, ICurrentGainChip, ISpecialGroupRegistor, ISupportPointDetect
    {
        /// <summary>
        /// Register words per color set; the packing loops index each set's RegValue up to this
        /// count, so it must match the seven words those arrays hold.
        /// </summary>
        public const int REG_LENGTH = 7;
        #region SrcField

        /// <summary>
        /// Each color owns its own register set; the chip-wide setters below update red, green and
        /// blue but not VRed.
        /// </summary>
        public ChipMBI5261ExtendProperty RedProperty = new ChipMBI5261ExtendProperty();
        public ChipMBI5261ExtendProperty GreenProperty = new ChipMBI5261ExtendProperty();
        public ChipMBI5261ExtendProperty BlueProperty = new ChipMBI5261ExtendProperty();
		/// <summary>
		/// VRed is packed into the group bytes and carries IsAdvancedMode and VRedGain, but it
		/// takes no part in the chip-wide settings or the register defaults.
		/// </summary>
		public ChipMBI5261ExtendProperty VRedProperty = new ChipMBI5261ExtendProperty();

        #endregion

        #region InternaField
        /// <summary>
        /// Stored and returned only through GainMappingScale; nothing else in this class reads it.
        /// </summary>
        private int _gainMappingScale = 0;

        /// <summary>
        /// Gain step table read by GetDefaultGain, GetStepCurrentGain and GetGainRange; it is built
        /// in the constructor so those calls work before any setter runs.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        #endregion

        public ChipMBI5261RGBVExtendProperty()
        {
            ChipType = ChipType.ChipTypeMBI5261;

            _currentGainStepInfo = this.CreateDefineCurrentGainStepInfo();

            PointDetectParameter = new PointDetectParameter()
            {
                DetectType = DetectPointType.Fixed,
                IsUseThreshold = false, //不删除灰度值低于指定值的坏点
                ThresholdGradeCount = 0,
                IsNeedConfigRegister = false,//不配置
                ConfigGroupType = RegisterGroupType.MBI5261SpecialGroup,
            };
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                // Same address as SepcialRegisterAddr; its upper 16 bits, 0x1B00, are the high
                // address used in GetCurrentGainSendCmds.
                return 0x1B000000;
            }
        }

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Both gradient settings and HBlankingSetting (0x40) default to 64; these three values
        /// live only in fields, not in any register word.
        /// </summary>
        private byte _hGradientTransitionOptimization = 64;
        private byte _lGradientTransitionOptimization = 64;
        private byte _hBlankingSetting = 0x40;
        /// <summary>
        /// 高灰消隐
        /// </summary>
        public byte HBlankingSetting
        {
            get { return _hBlankingSetting; }
            set { _hBlankingSetting = value; }
        }

        public bool RemoveBadPointEnable
        {
            get
            {
                // Bit 13 of word 0; the getter reads red only, and the setter keeps red, green and
                // blue equal.
                return (UShortOperation.GetBitsValue(RedProperty.RegValue[0], 13, 13) == 1);
            }
            set
            {

                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 13, 13, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 13, 13, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 13, 13, (ushort)(value ? 1 : 0));
            }
        }

        [XmlIgnore]
        public byte ScanType
        {
            get
            {
                // Bits 10..8 store the scan type minus one, so the three-bit field 0..7 reads as
                // 1..8; e.g. a stored 5 reads as 6, and setting 8 stores 7.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[0], 10, 8) + 1);
            }
            set
            {
                byte temp = (byte)(value - 1);
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 10, 8, temp);
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 10, 8, temp);
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 10, 8, temp);
            }
        }

        public byte SubField
        {
            get
            {
                // The getter adds one to the single bit 10 of word 1, so it returns 1 or 2.
                return (byte)(UShortOperation.GetBitsValue(RedProperty.RegValue[1], 10, 10) + 1);
            }
            set
            {
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 10, 10, (ushort)(value + 1));
                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 10, 10, (ushort)(value + 1));
                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 10, 10, (ushort)(value + 1));
            }
        }

        public bool DoubleFreq
        {
            get
            {
                // Bit 9 of word 1, written to red, green and blue.
                return (UShortOperation.GetBitsValue(RedProperty.RegValue[1], 9, 9) == 1);
            }
            set
            {
                RedProperty.RegValue[1] = UShortOperation.SetBitsValue(RedProperty.RegValue[1], 9, 9, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[1] = UShortOperation.SetBitsValue(GreenProperty.RegValue[1], 9, 9, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[1] = UShortOperation.SetBitsValue(BlueProperty.RegValue[1], 9, 9, (ushort)(value ? 1 : 0));
            }
        }

        public byte GrayDepth
        {
            get
            {
                // The two-bit field at bits 7..6 holds 16 minus the depth, so stored values 0..3
                // read as 16..13; e.g. setting 14 stores 2.
                return (byte)(16 - UShortOperation.GetBitsValue(RedProperty.RegValue[0], 7, 6));
            }

            set
            {
                RedProperty.RegValue[0] = UShortOperation.SetBitsValue(RedProperty.RegValue[0], 7, 6, (ushort)(16 - value));
                GreenProperty.RegValue[0] = UShortOperation.SetBitsValue(GreenProperty.RegValue[0], 7, 6, (ushort)(16 - value));
                BlueProperty.RegValue[0] = UShortOperation.SetBitsValue(BlueProperty.RegValue[0], 7, 6, (ushort)(16 - value));
            }
        }

        public byte HGradientTransitionOptimization
        {
            get { return _hGradientTransitionOptimization; }
            set
            {
                _hGradientTransitionOptimization = value;
            }
        }

        public byte LGradientTransitionOptimization
        {
            get { return _lGradientTransitionOptimization; }
            set
            {
                _lGradientTransitionOptimization = value;
            }
        }

        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of VRed word 0 is also the lowest bit of VRed's six-bit CurrentGain, so
                // writing VRedGain changes this flag and the reverse.
                return (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1);
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        #region ISupportPointDetect 成员

        public PointDetectParameter PointDetectParameter
        {
            get;
            set;
        }

        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            // Returns null, not an empty list, so callers must test for null.
            return null;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }

        #endregion

        #region 特殊写

        public int SpecialDataLen
        {
            get
            {
                // 7 words × 4 color sets × 2 bytes = 56.
                return 56;
            }
        }

        public uint SepcialRegisterAddr
        {
            get
            {
                return 0x1B000000;
            }
        }

        public byte[] GetSpecialGroupBytes()
        {
            // For word i, the eight bytes at i*8 hold red, green, blue and VRed, each low byte
            // first; e.g. green word 2 sits at bytes 18 and 19.
            byte[] regValue = new byte[56];

            for (int i = 0; i < REG_LENGTH; i++)
            {
                regValue[i * 8] = (byte)RedProperty.RegValue[i];
                regValue[i * 8 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                regValue[i * 8 + 2] = (byte)GreenProperty.RegValue[i];
                regValue[i * 8 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                regValue[i * 8 + 4] = (byte)BlueProperty.RegValue[i];
                regValue[i * 8 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
				regValue[i * 8 + 6] = (byte)VRedProperty.RegValue[i];
				regValue[i * 8 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return regValue;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Rejects null or fewer than 56 bytes without changing anything; bytes past 56 are
            // ignored.
            if ((data == null) || (data.Length < 56))
            {
                return false;
            }

            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Rebuilds each word low byte first, the reverse of GetSpecialGroupBytes, writing
                // into the existing arrays.
                RedProperty.RegValue[i] = (UInt16)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (UInt16)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (UInt16)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (UInt16)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }

            return true;
        }

        #endregion

        public override bool CopyTo(object obj)
        {
            if (!(obj is ChipMBI5261RGBVExtendProperty))
            {
                return false;
            }

            ChipMBI5261RGBVExtendProperty dest = (ChipMBI5261RGBVExtendProperty)obj;
            // These setters write into dest's current arrays, but the CopyTo calls below give dest
            // fresh copies of all four register arrays, so the final register bits come from those
            // copies. HBlankingSetting, the gradient values, GainMappingScale and
            // PointDetectParameter are not copied.
            dest.ScanType = ScanType;
            dest.SubField = SubField;
            dest.DoubleFreq = DoubleFreq;
            dest.GrayDepth = GrayDepth;
            dest.IsAdvancedMode = IsAdvancedMode;

            // Stops at the first set that fails, e.g. a destination set that is null, which the
            // type test in that CopyTo rejects.
            if (RedProperty.CopyTo(dest.RedProperty)
                && GreenProperty.CopyTo(dest.GreenProperty)
                && BlueProperty.CopyTo(dest.BlueProperty)
                && VRedProperty.CopyTo(dest.VRedProperty))
            {
                return true;
            }
            return false;
        }

        public override object Clone()
        {
            ChipMBI5261RGBVExtendProperty chip = new ChipMBI5261RGBVExtendProperty();
            if (!this.CopyTo(chip))
            {
                return null;
            }

            return chip;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Needs at least 257 bytes; it writes 3 to byte 35 and copies the three compensation
            // bytes from the scan board property to offsets 100, 101 and 220, leaving the rest of
            // data unchanged.
            if (null != data && data.Length > 256)
            {
                data[35] = 3;
                data[100] = scanProperty.LowAshCompensationOne5253;
                data[101] = scanProperty.LowAshCompensationTwo5253;
                data[220] = scanProperty.LowAshCompensationOne;
                return true;
            }

            return false;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Under the same length rule it reads back only offsets 100, 101 and 220; byte 35 is
            // not read.
            if (null != data && data.Length > 256)
            {
                scanProperty.LowAshCompensationOne5253 = data[100];
                scanProperty.LowAshCompensationTwo5253 = data[101];
                scanProperty.LowAshCompensationOne = data[220];
                return true;
            }

            return false;
        }

        public override void SetChipRegisterDefaultValue()
        {
            // Red, green and blue get the same seven defaults, and VRed is left as it is. With
            // 0x059B in word 0, CurrentGain reads 27 (0x059B & 0x3F), ScanType reads 6 and
            // GrayDepth reads 14.
            SetRegDefaultValue(0, 0x059B);
            SetRegDefaultValue(1, 0x0000);
            SetRegDefaultValue(2, 0xFFFF);
            SetRegDefaultValue(3, 0xFFFF);
            SetRegDefaultValue(4, 0x711F);
            SetRegDefaultValue(5, 0x0140);
            SetRegDefaultValue(6, 0x0000);
        }

        private void SetRegDefaultValue(int index, ushort val)
        {
            RedProperty.RegValue[index] = val;
            GreenProperty.RegValue[index] = val;
            BlueProperty.RegValue[index] = val;
        }

        #region ICurrentGainChip 成员

        [XmlIgnore]
        public int RedGain
        {
            set
            {
                // The int is narrowed to byte; the field holds 0 to 63.
                RedProperty.CurrentGain = (byte)value;
            }
            get
            {
                return RedProperty.CurrentGain;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            set
            {
                GreenProperty.CurrentGain = (byte)value;
            }
            get
            {
                return GreenProperty.CurrentGain;
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            set
            {
                BlueProperty.CurrentGain = (byte)value;
            }
            get
            {
                return BlueProperty.CurrentGain;
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            set
            {
                VRedProperty.CurrentGain = (byte)value;
            }
            get
            {
                return VRedProperty.CurrentGain;
            }
        }

        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public int GainMappingScale
        {
            set
            {

                _gainMappingScale = value;
            }
            get
            {
                return _gainMappingScale;
            }
        }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a new default table on every read instead of returning
            // _currentGainStepInfo; the setter replaces the stored table used by GetDefaultGain,
            // GetStepCurrentGain and GetGainRange.
            get
            {
                return this.CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo info = new CurrentGainStepInfo();
            // 64 steps match the six-bit CurrentGain field, and each step's RegistorValue equals
            // its index.
            info.TotalStep = 64;

            for (int i = 0; i < info.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                // Eight segments: steps within a segment rise by 0.014, and segment starts rise by
                // 0.125 (0.194, 0.319 … 0.944). Step 0 is 0.125, step 27 is 0.444 + 4 × 0.014 =
                // 0.500, and step 63 is 1.000.
                if (i <= 4)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.125f + i * 0.014f);
                }
                else if (i >= 5 && i <= 13)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.194f + (i - 5) * 0.014f);
                }
                else if (i >= 14 && i <= 22)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.319f + (i - 14) * 0.014f);
                }
                else if (i >= 23 && i <= 31)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.444f + (i - 23) * 0.014f);
                }
                else if (i >= 32 && i <= 40)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.569f + (i - 32) * 0.014f);
                }
                else if (i >= 41 && i <= 49)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.694f + (i - 41) * 0.014f);
                }
                else if (i >= 50 && i <= 58)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.819f + (i - 50) * 0.014f);
                }
                else if (i >= 59 && i <= 63)
                {
                    mapping.CurrentGain = Convert.ToSingle(0.944f + (i - 59) * 0.014f);
                }
                // Keyed by step index, so lookups elsewhere use the register value directly as the
                // key.
                info.GainStepMapping.Add(i, mapping);
            }

            return info;
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Works out to 14400 × gain / resistance; e.g. gain 0.5 with resistance 1000 gives
            // 7.2.
            return 0.6F * currentGain * 24 /*Vcc*/ * 1000 /*V -> mV*/ / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain up to the divisor 14400.001; e.g. 7.2 × 1000 /
            // 14400.001 gives about 0.5.
            return ((current * resitanceValue) / 14400.001F);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 27 of the default table, which has gain 0.500.
            defalutStep = 27;
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // Register value and step are the same number because the table maps step i to
            // RegistorValue i; values outside 0..63 have no entry.
            step = registorValue;
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table both outputs stay 0; otherwise min and max are the first and last
            // entries, 0.125 and 1.000 for the default table.
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command writes the whole 56-byte group to high address 0x1B00 and low
            // address 0x0, so every register word of all four sets is sent along with the gain
            // fields.
            return new List<RegisterCmdInfo>() { 
				new RegisterCmdInfo(){
					Address = new RegisterAddress(){ HightAddress  = 0x1b00, LowAddress = 0x0},
					RegisterData = this.GetSpecialGroupBytes(),
					RegisterType = RegisterGroupType.MBI5261SpecialGroup
				}
			};
        }
        #endregion
    }
}
