/*
 * Models the register image of a driver chip with four channels (red, green, blue and VRed) as
 * four ChipICND2165ExtendProperty objects, each holding a RegValue array of 16-bit registers.
 * Named settings are exposed as fields inside those arrays. Most shared settings read the red
 * channel and write red, green and blue together through RGBApply, while a few switches live only
 * in the VRed channel. The special-group methods flatten all four channels into one 384-byte
 * little-endian image, eight bytes per register, and parse it back; GetCurrentGainSendCmds wraps
 * that image in a single command. Default register values and the current-gain step table both
 * depend on a chip name taken from the chip-group strategies and kept in a static field that every
 * instance shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Channel order matters below: the byte layouts run red, green, blue, VRed, while RGBApply
    /// visits red, blue, green and leaves VRed alone.
    /// </summary>
    [NeedReflect]
    public class ChipICND2165RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect, IChipGroupMember
    {
        /// <summary>
        /// Number of 16-bit registers per channel in the special group. With four channels of two
        /// bytes each, the image is 48 × 8 = 384 bytes, the same figure SpecialDataLen returns.
        /// </summary>
        public const int REG_LENGTH = 48;

        /// <summary>
        /// Explicit interface implementation, so group-management code sees the same ChipType that
        /// the constructor stores in the base class.
        /// </summary>
        ChipType IChipGroupMember.ChipType {
            get {
                return base.ChipType;
            }
        }

        public override bool IsUseNewModule { get { return true; } }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Kept only in register 1 of the VRed channel, so RGBApply and the red/green/blue default
        /// tables never change it.
        /// </summary>
        public byte LowGrayColorCompensationMaxValue
        {
            get { return (byte)UShortOperation.GetBitsValue(this.VRedProperty.RegValue[1], 2, 0); }
            set { this.VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(this.VRedProperty.RegValue[1], 2, 0, value); }
        }

        /// <summary>
        /// Per-channel register images. The three color channels receive shared settings together,
        /// and the VRed channel holds extra switches such as the mode bits in its register 0.
        /// </summary>
        public ChipICND2165ExtendProperty RedProperty = new ChipICND2165ExtendProperty();

        public ChipICND2165ExtendProperty BlueProperty = new ChipICND2165ExtendProperty();

        public ChipICND2165ExtendProperty GreenProperty = new ChipICND2165ExtendProperty();

        public ChipICND2165ExtendProperty VRedProperty = new ChipICND2165ExtendProperty();

        /// <summary>
        /// Gain table read by GetDefaultGain, GetStepCurrentGain and GetGainRange. It is built in
        /// the constructor and can be replaced through the CurrentGainStepInfo setter.
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo;

        public ChipICND2165RGBVExtendProperty()
        {
            // ChipType is assigned before the gain table is built because
            // CreateDefineCurrentGainStepInfo looks up the chip-group strategy by this type to
            // pick the chip name.
            base.ChipType = new ChipType(274);
            this._currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            // Point detection is declared as hardware detection with no threshold grades and no
            // register configuration. This agrees with GetPointDetectRegistorCmdInfo and
            // GetPointDetectRegistorReadCmds returning null.
            PointDetectParameter = new PointDetectParameter
            {
                DetectType = DetectPointType.HardWareDetect,
                IsUseThreshold = false,
                ThresholdGradeCount = 0,
                IsNeedConfigRegister = false,
                ConfigGroupType = RegisterGroupType.SpecialGroup,
            };
        }

        /// <summary>
        /// Static, so every instance shares the most recently resolved name. It is overwritten on
        /// each construction, each read of CurrentGainStepInfo and each call to
        /// SetChipRegisterDefaultValue.
        /// </summary>
        public static string chipName = "";

        #region No.3 
        /// <summary>
        /// 耦合优化增强功能:UI:系统开关
        /// 起始地址：0X691A | 位长度：1 | 起始位：1
        /// </summary>
        public bool CouplingOptimizationEnhance
        {
            // Read from the red channel alone. The setter writes the same bit into register 25 of
            // red, green and blue but not VRed, so after loading an image where these differ, the
            // getter reports only red.
            get { return UShortOperation.GetBitsValue(this.RedProperty.RegValue[25], 1, 1) == 1; }
            set
            {
                this.RedProperty.RegValue[25] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[25], 1, 1, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegValue[25] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[25], 1, 1, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegValue[25] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[25], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 渐变优化功能:UI:系统开关
        /// 起始地址：0X691B | 位长度：1 | 起始位：1
        /// </summary>
        public bool GradientOptimization
        {
            // Same pattern as CouplingOptimizationEnhance, applied to register 27.
            get { return UShortOperation.GetBitsValue(this.RedProperty.RegValue[27], 1, 1) == 1; }
            set
            {
                this.RedProperty.RegValue[27] = UShortOperation.SetBitsValue(this.RedProperty.RegValue[27], 1, 1, (ushort)(value ? 1 : 0));
                this.GreenProperty.RegValue[27] = UShortOperation.SetBitsValue(this.GreenProperty.RegValue[27], 1, 1, (ushort)(value ? 1 : 0));
                this.BlueProperty.RegValue[27] = UShortOperation.SetBitsValue(this.BlueProperty.RegValue[27], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 1GCLK中的Dotclk数量 |UI：GCLK(M)
        /// 起始地址：0X690C | 位长度：16 | 起始位：0
        /// </summary>
        public ushort GclkNum
        {
            get {
                // GclkNumber holds the value divided by four, so the setter truncates: setting
                // 1026 stores 256, and the getter then returns 1024.
                return (ushort)(this.RedProperty.GclkNumber * 4); }
            set { this.RGBApply(m => m.GclkNumber = (ushort)(value / 4)); }
        }

        /// <summary>
        /// 每VS间隔输出的行数|UI：刷新行数（M）
        /// 起始地址：0X6925 | 位长度：16 | 起始位：0
        /// </summary>
        public ushort RefNumPerVs
        {
            // This setting and the ones after it delegate to the same-named members of each color
            // channel: reads come from red, and writes go to red, blue and green.
            get { return this.RedProperty.RefreshTheNumberOfClusters; }
            set { this.RGBApply(m => m.RefreshTheNumberOfClusters = value); }
        }

        /// <summary>
        /// 扫描类型 | UI: 扫描类型（M）
        /// 起始地址：0X6908 | 位长度：3 | 起始位：0
        /// </summary>
        public ScanType ScanType
        {
            get { return this.RedProperty.ScanType; }
            set { this.RGBApply(m => m.ScanType = value); }
        }

        /// <summary>
        /// gclk频率控制字P | UI: gclk频率配置公式P（M）
        /// 起始地址：0X6932 | 位长度：16 | 起始位：0
        /// </summary>
        public byte GclkFreqP
        {
            get { return this.RedProperty.GclkFreqP; }
            set { this.RGBApply(m => m.GclkFreqP = value); }
        }

        /// <summary>
        /// gclk频率控制字M |UI: gclk频率配置公式M（M）
        /// 起始地址：0X6933 | 位长度：16 | 起始位：0
        /// </summary>
        public byte GclkFreqM
        {
            get { return this.RedProperty.GclkFreqM; }
            set { this.RGBApply(m => m.GclkFreqM = value); }
        }

        /// <summary>
        /// gclk频率控制字N | UI: gclk频率配置公式N（M）
        /// 起始地址：0X6934 | 位长度：16 | 起始位：0
        /// </summary>
        public byte GclkFreqN
        {
            get { return this.RedProperty.GclkFreqN; }
            set { this.RGBApply(m => m.GclkFreqN = value); }
        }
        #endregion

        #region Zl
        /// <summary>
        /// 是否启用高级模式,若启用，TWC255起效
        /// 起始地址：0X6A00 | 位长度：1 | 起始位：0
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                // Bit 0 of VRed register 0; any result other than 1 reads as false.
                if (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) != 1)
                {
                    return false;
                }
                return true;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// GCLK计数器是否使能(开启):0:屏蔽使能 1：开启使能
        /// 起始地址：0X6A00 | 位长度：1 | 起始位：1
        /// </summary>
        public bool GclkNumberEn
        {
            get 
            {
                // Bit 1 of the same register; because the test is <= 0, any nonzero result reads
                // as true.
                if (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) <= 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 分频精度提升功能:0:功能关闭 1：功能打开
        /// 起始地址：0X6A00 | 位长度：1 | 起始位：2
        /// </summary>

        public bool FractionalFrequencyProEn
        {
            get 
            {
                // Bit 2 of the same register, read like GclkNumberEn. All three switches share
                // register 0, so each setter passes the current register value into SetBitsValue
                // rather than writing a fresh value.
                if (UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 2, 2) <= 0)
                {
                    return false;
                }
                return true;
            }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 2, 2, (ushort)(value ? 1 : 0));
            }
        }
        #endregion

        #region ISpecialGroupRegistor

        public int SpecialDataLen
        {
            // Byte length of the image that GetSpecialGroupBytes produces and
            // FromSpecialGroupBytes requires.
            get { return 48 * 8; }
        }

        public uint SpecialRegisterAddr
        {
            // The same address that GetCurrentGainSendCmds splits into the high word 0x1B00 and
            // the low word 0x0000.
            get { return  0x1B000000; }
        }

        public byte[] GetSpecialGroupBytes()
        {
            byte[] buffer = new byte[REG_LENGTH * 8];

            // Register i occupies bytes 8i to 8i+7, with each channel low byte first; for example,
            // register 2 of the green channel lands at bytes 18 and 19.
            for (int i = 0; i < REG_LENGTH; ++i )
            {
                buffer[8 * i + 0] = (byte)RedProperty.RegValue[i];
                buffer[8 * i + 1] = (byte)(RedProperty.RegValue[i] >> 8);

                buffer[8 * i + 2] = (byte)GreenProperty.RegValue[i];
                buffer[8 * i + 3] = (byte)(GreenProperty.RegValue[i] >> 8);

                buffer[8 * i + 4] = (byte)BlueProperty.RegValue[i];
                buffer[8 * i + 5] = (byte)(BlueProperty.RegValue[i] >> 8);

                buffer[8 * i + 6] = (byte)VRedProperty.RegValue[i];
                buffer[8 * i + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return buffer;
        }

        /// <summary>
        /// Returns the eight-byte slice for one register, identical to bytes 8·index to 8·index+7
        /// of GetSpecialGroupBytes; index must be a valid RegValue position.
        /// </summary>
        public byte[] GetMySpecialGroupBytes(int index) {

            byte[] buffer = new byte[] { 
                (byte)RedProperty.RegValue[index],
                (byte)(RedProperty.RegValue[index] >> 8),
                (byte)GreenProperty.RegValue[index],
                (byte)(GreenProperty.RegValue[index] >> 8),
                (byte)BlueProperty.RegValue[index],
                (byte)(BlueProperty.RegValue[index] >> 8),
                (byte)VRedProperty.RegValue[index],
                (byte)(VRedProperty.RegValue[index] >> 8)
            };
          
            return buffer; 
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null or short input is rejected without touching any channel; data longer than 384
            // bytes is accepted and the extra bytes are ignored.
            if (null == data || data.Length < REG_LENGTH * 8)
                return false;

            for (int i = 0; i < REG_LENGTH; ++i)
            {
                // Each byte pair is recombined little-endian: bytes 0x34 and 0x12 give 0x1234.
                RedProperty.RegValue[i] = (ushort)(data[i * 8 + 0] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        #endregion

        #region action

        public override void SetChipRegisterDefaultValue()
        {
            // Strategies are registered on first use so that the lookup below can find a strategy
            // for this ChipType.
            if (!ChipCoreICND2165.isStrategiesReg)
                ChipCoreICND2165.InitChipGroupStrategies();
            // The chip name is the Value of the first entry that the strategy's sub-behaviour
            // ordering returns for this member, and it decides which default table is written.
            ChipICND2165RGBVExtendProperty.chipName = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType).Order<IChipGroupMember, string>(this, EnumBehaviourType.SubBehavior).FirstOrDefault().Value;
            // Only the exact name ICND1069 selects the alternative table; every other name falls
            // back to the ICND2165 defaults.
            if (ChipICND2165RGBVExtendProperty.chipName == "ICND1069")
            {
                SetICND1069RegDefaultValue();
                return;
            }
            SetICND2165RegDefaultValue();
        }
        #endregion


        /// <summary>
        /// Writes registers 0 to 42 of the red, green and blue channels, and calls with three
        /// values give each channel its own value. VRed is not touched, and registers 43 to 47 keep
        /// their previous content.
        /// </summary>
        private void SetICND2165RegDefaultValue()
        {

            this.RGBApplyByRegIndex(0, 575);
            this.RGBApplyByRegIndex(1, 799);
            this.RGBApplyByRegIndex(2, 1027);
            this.RGBApplyByRegIndex(3, 1292);
            this.RGBApplyByRegIndex(4, 1538);
            this.RGBApplyByRegIndex(5, 1824);
            this.RGBApplyByRegIndex(6, 3103, 3102, 3101);
            this.RGBApplyByRegIndex(7, 3329);
            this.RGBApplyByRegIndex(8, 3590);
            this.RGBApplyByRegIndex(9, 3841);
            this.RGBApplyByRegIndex(10, 4319);
            this.RGBApplyByRegIndex(11, 4385);
            this.RGBApplyByRegIndex(12, 4609);
            this.RGBApplyByRegIndex(13, 4864);
            this.RGBApplyByRegIndex(14, 5120);
            this.RGBApplyByRegIndex(15, 5376);
            this.RGBApplyByRegIndex(16, 5632);
            this.RGBApplyByRegIndex(17, 6165, 6165, 6181);
            this.RGBApplyByRegIndex(18, 6400, 6464, 6400);
            this.RGBApplyByRegIndex(19, 7376);
            this.RGBApplyByRegIndex(20, 7514, 7514, 7578);
            this.RGBApplyByRegIndex(21, 7744, 7750, 7752);
            this.RGBApplyByRegIndex(22, 7936, 7968, 7968);
            this.RGBApplyByRegIndex(23, 8194, 8201, 8205);
            this.RGBApplyByRegIndex(24, 8449);
            this.RGBApplyByRegIndex(25, 8732);
            this.RGBApplyByRegIndex(26, 8960);
            this.RGBApplyByRegIndex(27, 9216);
            this.RGBApplyByRegIndex(28, 9474);
            this.RGBApplyByRegIndex(29, 9898);
            this.RGBApplyByRegIndex(30, 10154);
            this.RGBApplyByRegIndex(31, 28672);
            this.RGBApplyByRegIndex(32, 28928);
            this.RGBApplyByRegIndex(33, 29184);
            this.RGBApplyByRegIndex(34, 29440);
            this.RGBApplyByRegIndex(35, 29696);
            this.RGBApplyByRegIndex(36, 61440);
            this.RGBApplyByRegIndex(37, 61696);
            this.RGBApplyByRegIndex(38, 61952);
            this.RGBApplyByRegIndex(39, 62208);
            this.RGBApplyByRegIndex(40, 62464);
            this.RGBApplyByRegIndex(41, 62720);
            this.RGBApplyByRegIndex(42, 62976);
        }

        /// <summary>
        /// Same scheme, but only registers 0 to 40 are written, so 41 to 47 keep their previous
        /// content. Several indices differ from the ICND2165 table: for example, register 2 is 1026
        /// instead of 1027, and register 20 has one value for all three channels.
        /// </summary>
        private void SetICND1069RegDefaultValue()
        {

            this.RGBApplyByRegIndex(0, 575);
            this.RGBApplyByRegIndex(1, 799);
            this.RGBApplyByRegIndex(2, 1026);
            this.RGBApplyByRegIndex(3, 1284);
            this.RGBApplyByRegIndex(4, 1537);
            this.RGBApplyByRegIndex(5, 1824);
            this.RGBApplyByRegIndex(6, 3103, 3102, 3101);
            this.RGBApplyByRegIndex(7, 3330);
            this.RGBApplyByRegIndex(8, 3590);
            this.RGBApplyByRegIndex(9, 3841);
            this.RGBApplyByRegIndex(10, 4319);
            this.RGBApplyByRegIndex(11, 4385);
            this.RGBApplyByRegIndex(12, 4609);
            this.RGBApplyByRegIndex(13, 4864);
            this.RGBApplyByRegIndex(14, 5120);
            this.RGBApplyByRegIndex(15, 5376);
            this.RGBApplyByRegIndex(16, 5632);
            this.RGBApplyByRegIndex(17, 6165, 6165, 6181);
            this.RGBApplyByRegIndex(18, 6400, 6472, 6408);
            this.RGBApplyByRegIndex(19, 7360);
            this.RGBApplyByRegIndex(20, 7590);
            this.RGBApplyByRegIndex(21, 7744, 7750, 7752);
            this.RGBApplyByRegIndex(22, 7936, 7968, 7968);
            this.RGBApplyByRegIndex(23, 8194, 8201, 8205);
            this.RGBApplyByRegIndex(24, 8449);
            this.RGBApplyByRegIndex(25, 8732);
            this.RGBApplyByRegIndex(26, 8960);
            this.RGBApplyByRegIndex(27, 9217);
            this.RGBApplyByRegIndex(28, 9474);
            this.RGBApplyByRegIndex(29, 9898);
            this.RGBApplyByRegIndex(30, 10154);
            this.RGBApplyByRegIndex(31, 28672);
            this.RGBApplyByRegIndex(32, 28928);
            this.RGBApplyByRegIndex(33, 29184);
            this.RGBApplyByRegIndex(34, 29440);
            this.RGBApplyByRegIndex(35, 29696);
            this.RGBApplyByRegIndex(36, 61440);
            this.RGBApplyByRegIndex(37, 61696);
            this.RGBApplyByRegIndex(38, 61952);
            this.RGBApplyByRegIndex(39, 62208);
            this.RGBApplyByRegIndex(40, 62976);
        }

        #region other logic


        /// <summary>
        /// Per-channel gain accessors exposed as int and excluded from XML serialization. The
        /// setter casts to ushort, so values outside 0 to 65535 wrap; for example, -1 becomes
        /// 65535.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.Gain;
            }
            set
            {
                RedProperty.Gain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.Gain;
            }
            set
            {
                GreenProperty.Gain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.Gain;
            }
            set
            {
                BlueProperty.Gain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return VRedProperty.Gain;
            }
            set
            {
                VRedProperty.Gain = (ushort)value;
            }
        }

        #endregion

        #region Current Gain

        [XmlIgnore]
        public int GainMappingScale { get; set; }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh table from the current chip name on every read and does
            // not return the stored field. The setter replaces the field that GetDefaultGain,
            // GetStepCurrentGain and GetGainRange read.
            get
            {
                return CreateDefineCurrentGainStepInfo();
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Current = gain × 0.6 × 1000 × 24 / resistance; for example, gain 1.0 with resistance
            // 1000 gives 14.4. A resistance of zero gives infinity or NaN from float division.
            return currentGain * 0.6f * 1000 * 24 / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // Inverse of GetCurrentFromGain: current 14.4 with resistance 1000 gives back gain
            // 1.0.
            return current * resitanceValue / (0.6f * 1000 * 24);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 124 is the default for both tables. For the 172-step table it gives -(127 - 124
            // - 84) × 0.0156 = 1.2636, for the 128-step table 2 × 124 / 128 = 1.9375, and the
            // register value equals the step.
            defalutStep = 124;

            RegistorGainMapping stepContent = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = stepContent.RegistorValue;
            currentGain = stepContent.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step and is clamped only from above: with
            // the 172-step table, 200 becomes 171.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }

            RegistorGainMapping stepContent = _currentGainStepInfo.GainStepMapping[step];
            currentGain = stepContent.CurrentGain;
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            if (!ChipCoreICND2165.isStrategiesReg)
                ChipCoreICND2165.InitChipGroupStrategies();
            // Rewrites the shared static name as a side effect, so every instance sees the name
            // resolved here.
            ChipICND2165RGBVExtendProperty.chipName = ChipGroupManagerCore.Strategies.GetChipGroupStrategy((int)ChipType).Order<IChipGroupMember, string>(this, EnumBehaviourType.SubBehavior).FirstOrDefault().Value;
            var result = new CurrentGainStepInfo();
            // ICND1069 table: 128 steps. Below step 64 the gain is 0.5 + i/128 (step 0 gives 0.5,
            // step 63 about 0.992); from step 64 it is 2i/128 (step 64 gives 1.0, step 127 gives
            // 1.984).
            if (ChipICND2165RGBVExtendProperty.chipName == "ICND1069")
                CreateGainAction(128, 64, (index) =>
                {
                    return 0.5f + index / 128.0f;
                }, (index) =>
                {
                    return 2 * index / 128.0f;
                })(result);
            else
                CreateGainAction(172, 85, (index) =>
                    {
                        // Table for all other names: 172 steps. Below step 85 the gain is 0.2205 +
                        // 0.00525·i, running from 0.2205 to 0.6615 at step 84.
                        return 0.2205f + index * 0.00525f;
                    }, (index) =>
                    {
                        // From step 85 the expression equals (i − 43) × 0.0156: step 85 gives
                        // 0.6552, which is lower than the value at step 84, and step 171 gives
                        // 1.9968.
                        return -(127 - index - 84) * 0.0156f;
                    })(result);
            return result;
        }


        /// <summary>
        /// Returns an action without running it. When applied, it sets TotalStep and adds one entry
        /// per index from 0 to totalStep − 1, with RegistorValue equal to the index.
        /// </summary>
        public static Action<CurrentGainStepInfo> CreateGainAction(int totalStep, int stepLimit, Func<int, float> stepLimitOneFunc, Func<int, float> stepLimitTwoFunc)
        {
            return (gainInfo) =>
            {
                gainInfo.TotalStep = totalStep;
                for (int index = 0; index < totalStep; index++)
                {
                    var step = new RegistorGainMapping { RegistorValue = index };
                    // Indices below stepLimit use the first function and the rest use the second;
                    // a null function gives a gain of 0.
                    step.CurrentGain = (index < stepLimit ? stepLimitOneFunc?.Invoke(index) : stepLimitTwoFunc?.Invoke(index)) ?? 0.0f;
                    gainInfo.GainStepMapping.Add(index, step);
                }
            };
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            // With no table, both outputs stay 0. Otherwise the first and last entries give the
            // range, for example 0.2205 to 1.9968 for the 172-step table.
            if (this._currentGainStepInfo == null)
            {
                return;
            }
            else
            {
                int maxGainMapping = this._currentGainStepInfo.TotalStep;

                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[maxGainMapping - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // A single command carries the whole 384-byte special-group image, so changing one
            // gain resends the registers of all four channels.
            return new List<RegisterCmdInfo>() 
            {
                new RegisterCmdInfo(){
                    Address = new ChipCommonData.RegisterAddress(){
                        HightAddress = 0x1B00,
                        LowAddress = 0X0000,
                    },
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialGroup
                }
            };
        }
        #endregion

        #region ISupportPointDetect

        public PointDetectParameter PointDetectParameter
        {
            get;
            set;
        }

        public int ChipMemberIndex
        {
            get
            {
                // Prefers DriverTypePro from the current scan board's module properties. If any
                // object along that chain is missing, or the value is negative, it falls back to
                // CurrentChipIdPro.
                var idPointDect = ChipCoreICND2165.ScanBDObject?.StandardLedModuleProp?.DriverTypePro;
                if (idPointDect == null || idPointDect < 0)
                {
                    return ChipCoreICND2165.CurrentChipIdPro;
                }
                return idPointDect.Value;
            }
        }

        [XmlIgnore]
        public DecodeType CurrentDecode
        {
            get
            {
                return DecodeType.None;
            }
        }

        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }
        #endregion

        #region Clone

        public override bool CopyTo(object obj)
        {
            // Accepts an instance of this class or a derived one; anything else returns false.
            if (obj == null || !(obj is ChipICND2165RGBVExtendProperty))
            {
                return false;
            }

            var target = (ChipICND2165RGBVExtendProperty)obj;

            // Channels are copied in red, green, blue, VRed order, and evaluation stops at the
            // first failure, so earlier channels may already be overwritten when false is
            // returned. Only the four channel objects are copied, not the gain table,
            // PointDetectParameter or GainMappingScale.
            if (!this.RedProperty.CopyTo(target.RedProperty) ||
                !this.GreenProperty.CopyTo(target.GreenProperty) ||
                !this.BlueProperty.CopyTo(target.BlueProperty) ||
                !this.VRedProperty.CopyTo(target.VRedProperty))
            {
                return false;
            }
            return true;
        }

        public override object Clone()
        {
            // The new instance runs the constructor, so it resolves the chip name and builds its
            // own gain table before the channels are copied in.
            var tmp = new ChipICND2165RGBVExtendProperty();

            if (!this.CopyTo(tmp))
            {
                return null;
            }

            return tmp;
        }
        #endregion

        #region 数组转换
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // Fills a caller-supplied buffer of at least 256 bytes; any byte not written below
            // keeps its previous value.
            if (null == data || data.Length < 256)
                return false;
            data[0x23] = 0x23;
            // Offsets 0x3B to 0x3E are bytes 59 to 62, which FromArray reads back. The three gclk
            // bytes come from the red channel only.
            data[0x3B] = (byte)scanProperty.SubFields;
            data[0x3C] = this.RedProperty.GclkFreqP; //Gclk频率控制字
            data[0x3D] = this.RedProperty.GclkFreqM; //Gclk频率控制字
            data[0x3E] = this.RedProperty.GclkFreqN; //Gclk频率控制字

            //20180316 max gamma value 
            data[93] = (byte)scanProperty.MaxGammaValue;
            // Little-endian split of MaxGammaValue; for example, 4095 gives 0xFF at offset 93 and
            // 0x0F at offset 94.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // Three two-byte entries at each of 141–146, 234–239 and 245–250 receive fixed
            // constants that FromArray does not read back.
            int DCONEVEN = 141;
            for (int index = 0; index < 3; index++)
            {
                data[DCONEVEN + index * 2] = 0xAA;
                data[DCONEVEN + index * 2 + 1] = 0x00;
            }
            int DCONODD = 234;
            for (int index = 0; index < 3; index++)
            {
                data[DCONODD + index * 2] = 0xAA;
                data[DCONODD + index * 2 + 1] = 0X01;
            }
            int DCON = 245;
            for (int index = 0; index < 3; index++)
            {
                data[DCON + index * 2] = 0x55;
                data[DCON + index * 2 + 1] = 0X00;
            }
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (null == data || data.Length < 256)
                return false;
            // Restores only the sub-fields, the three gclk bytes and the max gamma value into
            // scanProperty; the channel registers are not updated from them.
            scanProperty.SubFields = data[59];
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];

            //20180316 max gamma value 
            scanProperty.MaxGammaValue = (data[93] | (data[94] << 8));
            return true;
        }
        #endregion




        /// <summary>
        /// Runs the action on red, blue and green in that order. VRed is skipped, and a null action
        /// does nothing.
        /// </summary>
        private void RGBApply(Action<ChipICND2165ExtendProperty> action)
        {
            if (action != null) action(this.RedProperty);
            if (action != null) action(this.BlueProperty);
            if (action != null) action(this.GreenProperty);
        }

        private void RGBApplyByIndex(int index, ushort r, ushort g, ushort b)
        {
            // Finds the entry whose first two elements, joined, equal the index as two uppercase
            // hex digits; for example, index 26 matches "1A". With no match, the channels are left
            // unchanged.
            int i = ChipCoreICND2165._InitRegisterDefValueStrings.FindIndex(x => String.Format("{0}{1}", x[0], x[1]) == index.ToString("X2"));

            if (i == -1) return;

            this.RedProperty.RegValue[i] = r;
            this.GreenProperty.RegValue[i] = g;
            this.BlueProperty.RegValue[i] = b;
        }

        /// <summary>
        /// Unlike RGBApplyByIndex, reg here is the RegValue position itself, and red, green and
        /// blue each get their own value.
        /// </summary>
        private void RGBApplyByRegIndex(int reg, ushort r, ushort g, ushort b)
        {
            this.RedProperty.RegValue[reg] = r;
            this.GreenProperty.RegValue[reg] = g;
            this.BlueProperty.RegValue[reg] = b;
        }

        private void RGBApplyByRegIndex(int reg, ushort val)
        {
            this.RedProperty.RegValue[reg] = val;
            this.GreenProperty.RegValue[reg] = val;
            this.BlueProperty.RegValue[reg] = val;
        }

        private void RGBSApply(IEnumerable<ushort> ushorts)
        {
            var currentGroups = ushorts.ToArray();
            for (var i = 0; i < currentGroups.Length; ++i)
            {
                // Element i goes to register i of red, blue and green. Capturing the loop variable
                // is harmless because RGBApply runs the lambda before i advances.
                RGBApply(x => x.RegValue[i] = currentGroups[i]);
            }
        }
    

        /// <summary>
        /// 芯片组管理注入芯片类型：nothing to keep, as the part's other group members (extend
        /// property, auto-set, pages); the strategy stays the one of this chip's own type.
        /// </summary>
        public void InjectChipType(ChipType chipType)
        {
        }
    }
}
