/*
 * Holds the ICND3065 chip's register image as four 16-bit register banks (red, green, blue and a
 * fourth VRed bank) and converts it to and from the byte layouts the scan board uses. Timing
 * properties read the red bank and write red, green and blue together through RGBApply, while the
 * mode switches are bit fields inside VRed registers 0 and 1. GetSpecialGroupBytes and
 * FromSpecialGroupBytes pack and unpack 92 registers as interleaved little-endian 8-byte records,
 * which GetCurrentGainSendCmds sends to the special register address. ToArray writes timing, grey
 * level, fixed pattern bytes, GCLK delay and bad-point values into a parameter block of at least
 * 256 bytes; FromArray reads only part of it back into the board property.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF as a ChipBaseExtendPropey so that composition can discover this chip's
    /// extension property.
    /// </summary>
    [NeedReflect]
    [System.ComponentModel.Composition.Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND3065RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, ISupportPointDetect
    {
        /// <summary>
        /// Sets the chip type, builds the default gain table and fixes the point-detect settings;
        /// register defaults are not loaded here and need a separate call to
        /// SetChipRegisterDefaultValue.
        /// </summary>
        public ChipICND3065RGBVExtendProperty()
        {
            ChipType = new ChipType(ChipTypeDefine.ICND3065);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
            PointDetectParameter = new PointDetectParameter { DetectType = DetectPointType.Other, IsUseThreshold = false, ThresholdGradeCount = 0, IsNeedConfigRegister = false, ConfigGroupType = RegisterGroupType.SpecialGroup };
        }

        #region 芯片公开属性

        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 刷新时钟簇数
        /// </summary>
        public ushort RefNumPerVs
        {
            // Like the other timing properties here, the getter reads red only while the setter
            // writes red, green and blue, so those three banks are kept equal through these
            // setters and VRed is never touched. ChipICND3065Caculator multiplies this cluster
            // count by 4 to get its clock total per refresh.
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RGBApply((x) =>
                {
                    x.RefreshTheNumberOfClusters = value;
                });
            }
        }

        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }
            set
            {
                RGBApply((x) =>
                {
                    x.ScanType = value;
                });
            }
        }

        /// <summary>
        /// 同时发送的行数
        /// </summary>
        public byte GclkFreqP
        {
            get { return RedProperty.GclkFreqP; }
            set
            {
                RGBApply((x) =>
                {
                    x.GclkFreqP = value;
                });
            }
        }

        /// <summary>
        /// 刷新时钟倍数
        /// </summary>
        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set
            {
                RGBApply((x) =>
                {
                    x.GclkFreqM = value;
                });
            }
        }

        /// <summary>
        /// 单簇刷新时钟数
        /// </summary>
        public byte GclkFreqN
        {
            get { return RedProperty.GclkFreqN; }
            set
            {
                RGBApply((x) =>
                {
                    x.GclkFreqN = value;
                });
            }
        }

        /// <summary>
        /// 标准模式/高级模式
        /// </summary>
        public bool IsAdvancedMode
        {
            // This is bit 0 of VRed register 0; bits 1 and 2 of the same register hold
            // GclkNumberEn and FractionalFrequencyProEn, and each setter passes the whole register
            // through SetBitsValue for its own bit.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 0, 0) == 1; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 自定义刷新率
        /// </summary>
        public bool GclkNumberEn
        {
            // When set, ChipICND3065Caculator.GetGclkInfoByPartNumPerRef takes the GCLK counts
            // from the red bank's GclkNumber instead of from its sub-field table.
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 1, 1) > 0; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 提高分频跳变随机
        /// </summary>
        public bool FractionalFrequencyProEn
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[0], 2, 2) > 0; }
            set
            {
                VRedProperty.RegValue[0] = UShortOperation.SetBitsValue(VRedProperty.RegValue[0], 2, 2, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 坏点校正增强模式
        /// </summary>
        public bool BadPointEnhanceModeEn
        {
            get { return UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 0, 0) > 0; }
            set
            {
                VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 0, 0, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 坏点等级
        /// </summary>
        public byte BadPointEnhanceMode
        {
            // A two-bit field spanning bits 1 and 2 of VRed register 1, so its values run from 0
            // to 3; bit 0 of that register is the enable flag. GetBadPointRegValue maps this value
            // to the bytes that ToArray sends.
            get { return (byte)UShortOperation.GetBitsValue(VRedProperty.RegValue[1], 2, 1); }
            set
            {
                VRedProperty.RegValue[1] = UShortOperation.SetBitsValue(VRedProperty.RegValue[1], 2, 1, value);
            }
        }

        #endregion

        #region 特殊寄存器组

        /// <summary>
        /// All four banks share register indexes 0 to 91. RGBApply and the default-value helpers
        /// touch only the first three banks, so VRed keeps its own contents, including the mode
        /// bits.
        /// </summary>
        public ChipICND3065ExtendProperty RedProperty = new ChipICND3065ExtendProperty();
        public ChipICND3065ExtendProperty BlueProperty = new ChipICND3065ExtendProperty();
        public ChipICND3065ExtendProperty GreenProperty = new ChipICND3065ExtendProperty();
        public ChipICND3065ExtendProperty VRedProperty = new ChipICND3065ExtendProperty();
        /// <summary>
        /// 92 registers × 8 bytes (four banks × 2 bytes each) = 736.
        /// </summary>
        public int SpecialDataLen
        {
            get { return 736; }
        }

        /// <summary>
        /// Matches the 0x1B00/0x0000 address pair used in GetCurrentGainSendCmds.
        /// </summary>
        public uint SpecialRegisterAddr { get { return 0x1B000000; } }

        /// <summary>
        /// Register i occupies bytes 8i to 8i+7 in the order red, green, blue, VRed, each low byte
        /// first. For example, red register 0 holding 512 (0x0200) yields bytes 0x00 and 0x02 at
        /// offsets 0 and 1.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] specialData = new byte[SpecialDataLen];

            for (int regIndex = 0; regIndex < 92; regIndex++)
            {
                specialData[regIndex * 8] = (byte)RedProperty.RegValue[regIndex];
                specialData[regIndex * 8 + 1] = (byte)(RedProperty.RegValue[regIndex] >> 8);
                specialData[regIndex * 8 + 2] = (byte)GreenProperty.RegValue[regIndex];
                specialData[regIndex * 8 + 3] = (byte)(GreenProperty.RegValue[regIndex] >> 8);
                specialData[regIndex * 8 + 4] = (byte)BlueProperty.RegValue[regIndex];
                specialData[regIndex * 8 + 5] = (byte)(BlueProperty.RegValue[regIndex] >> 8);
                specialData[regIndex * 8 + 6] = (byte)VRedProperty.RegValue[regIndex];
                specialData[regIndex * 8 + 7] = (byte)(VRedProperty.RegValue[regIndex] >> 8);
            }
            return specialData;
        }

        /// <summary>
        /// Returns one register's 8-byte record in the same order GetSpecialGroupBytes uses;
        /// GetBadPointRegValue uses it for register 19.
        /// </summary>
        public byte[] GetMySpecialGroupBytes(int index)
        {
            return new byte[] { (byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8), (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8),
            (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8), (byte)VRedProperty.RegValue[index], (byte)(VRedProperty.RegValue[index] >> 8)};
        }

        /// <summary>
        /// Returns the two-byte little-endian value of one red register; ToArray uses these
        /// single-colour helpers for register 36.
        /// </summary>
        public byte[] GetMySpecialGroupBytesRed(int index)
        {
            return new byte[] { (byte)RedProperty.RegValue[index], (byte)(RedProperty.RegValue[index] >> 8)};
        }

        public byte[] GetMySpecialGroupBytesGreen(int index)
        {
            return new byte[] { (byte)GreenProperty.RegValue[index], (byte)(GreenProperty.RegValue[index] >> 8)};
        }
        public byte[] GetMySpecialGroupBytesBlue(int index)
        {
            return new byte[] { (byte)BlueProperty.RegValue[index], (byte)(BlueProperty.RegValue[index] >> 8)};
        }

        /// <summary>
        /// The inverse of GetSpecialGroupBytes. Null input, or input shorter than 736 bytes, is
        /// rejected before any register changes, and any bytes after the first 736 are ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < 92 * 8)
            {
                return false;
            }

            for (int i = 0; i < 92; i++)
            {
                RedProperty.RegValue[i] = (ushort)(data[i * 8] | (data[i * 8 + 1] << 8));
                GreenProperty.RegValue[i] = (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8));
                BlueProperty.RegValue[i] = (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8));
                VRedProperty.RegValue[i] = (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8));
            }
            return true;
        }
        #endregion

        #region 芯片扩展属性公共方法
        /// <summary>
        /// Loads defaults into registers 0 to 91 of the red, green and blue banks only. The
        /// four-argument calls give different red, green and blue values for registers 6, 18, 20,
        /// 21, 22, 34 and 55, while VRed, which holds the mode bits, is left unchanged.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            RGBApplyByRegIndex(0, 512);
            RGBApplyByRegIndex(1, 768);
            RGBApplyByRegIndex(2, 1026);
            RGBApplyByRegIndex(3, 1288);
            RGBApplyByRegIndex(4, 1537);
            RGBApplyByRegIndex(5, 1856);
            RGBApplyByRegIndex(6, 3136, 3132, 3130);
            RGBApplyByRegIndex(7, 3330);
            RGBApplyByRegIndex(8, 3590);
            RGBApplyByRegIndex(9, 3841);
            RGBApplyByRegIndex(10, 4319);
            RGBApplyByRegIndex(11, 4385);
            RGBApplyByRegIndex(12, 4609);
            RGBApplyByRegIndex(13, 4864);
            RGBApplyByRegIndex(14, 5120);
            RGBApplyByRegIndex(15, 5376);
            RGBApplyByRegIndex(16, 5632);
            RGBApplyByRegIndex(17, 6161);
            RGBApplyByRegIndex(18, 6432, 6448, 6463);
            RGBApplyByRegIndex(19, 7360);
            RGBApplyByRegIndex(20, 7574, 7638, 7638);
            RGBApplyByRegIndex(21, 7680, 7683, 7688);
            RGBApplyByRegIndex(22, 7936, 7968, 7968);
            RGBApplyByRegIndex(23, 8192);
            RGBApplyByRegIndex(24, 8448);
            RGBApplyByRegIndex(25, 8799);
            RGBApplyByRegIndex(26, 8960);
            RGBApplyByRegIndex(27, 9344);
            RGBApplyByRegIndex(28, 9474);
            RGBApplyByRegIndex(29, 9898);
            RGBApplyByRegIndex(30, 10154);
            RGBApplyByRegIndex(31, 10240);
            RGBApplyByRegIndex(32, 10499);
            RGBApplyByRegIndex(33, 10752);
            RGBApplyByRegIndex(34, 11042, 11048, 11058);
            RGBApplyByRegIndex(35, 11296);
            RGBApplyByRegIndex(36, 11521);
            RGBApplyByRegIndex(37, 12288);
            RGBApplyByRegIndex(38, 12544);
            RGBApplyByRegIndex(39, 12800);
            RGBApplyByRegIndex(40, 13056);
            RGBApplyByRegIndex(41, 13312);
            RGBApplyByRegIndex(42, 13568);
            RGBApplyByRegIndex(43, 13824);
            RGBApplyByRegIndex(44, 14080);
            RGBApplyByRegIndex(45, 14336);
            RGBApplyByRegIndex(46, 14592);
            RGBApplyByRegIndex(47, 14848);
            RGBApplyByRegIndex(48, 15104);
            RGBApplyByRegIndex(49, 15360);
            RGBApplyByRegIndex(50, 28672);
            RGBApplyByRegIndex(51, 28928);
            RGBApplyByRegIndex(52, 29184);
            RGBApplyByRegIndex(53, 29440);
            RGBApplyByRegIndex(54, 29696);
            RGBApplyByRegIndex(55, 32803, 32787, 32787);
            RGBApplyByRegIndex(56, 33024);
            RGBApplyByRegIndex(57, 33280);
            RGBApplyByRegIndex(58, 33791);
            RGBApplyByRegIndex(59, 33928);
            RGBApplyByRegIndex(60, 34064);
            RGBApplyByRegIndex(61, 34336);
            RGBApplyByRegIndex(62, 34624);
            RGBApplyByRegIndex(63, 34952);
            RGBApplyByRegIndex(64, 35208);
            RGBApplyByRegIndex(65, 35464);
            RGBApplyByRegIndex(66, 35720);
            RGBApplyByRegIndex(67, 35976);
            RGBApplyByRegIndex(68, 36232);
            RGBApplyByRegIndex(69, 36352);
            RGBApplyByRegIndex(70, 36608);
            RGBApplyByRegIndex(71, 36864);
            RGBApplyByRegIndex(72, 37120);
            RGBApplyByRegIndex(73, 37376);
            RGBApplyByRegIndex(74, 37632);
            RGBApplyByRegIndex(75, 37888);
            RGBApplyByRegIndex(76, 38144);
            RGBApplyByRegIndex(77, 38400);
            RGBApplyByRegIndex(78, 38656);
            RGBApplyByRegIndex(79, 38912);
            RGBApplyByRegIndex(80, 39168);
            RGBApplyByRegIndex(81, 39424);
            RGBApplyByRegIndex(82, 39680);
            RGBApplyByRegIndex(83, 39936);
            RGBApplyByRegIndex(84, 40192);
            RGBApplyByRegIndex(85, 40448);
            RGBApplyByRegIndex(86, 40704);
            RGBApplyByRegIndex(87, 61440);
            RGBApplyByRegIndex(88, 61696);
            RGBApplyByRegIndex(89, 61952);
            RGBApplyByRegIndex(90, 62208);
            RGBApplyByRegIndex(91, 62976);
        }
        #endregion

        #region 芯片电流增益接口
        /// <summary>
        /// This is the table that GetDefaultGain, GetStepCurrentGain and GetGainRange look up. It
        /// is built in the constructor and can be replaced through the CurrentGainStepInfo setter.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// Each gain property maps straight onto one bank's Gain; the int is narrowed to ushort, so
        /// values outside 0 to 65535 do not round-trip.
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

        [XmlIgnore]
        public int GainMappingScale { set; get; }

        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh default table on every read, so it never returns a table
            // assigned through the setter; the lookup methods use the stored field instead.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// This works out to 14400 × gain / resistance; for example, gain 1.0 with resistance 1000
        /// gives 14.4. GetGainFromCurrent is the inverse and divides by 14400.001.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0.6f * currentGain * 24f * 1000f / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return current * resitanceValue / 14400.001f;
        }

        /// <summary>
        /// The default step 0x7C (124) lies in the upper segment of the table, so its gain is (124
        /// − 43) × 0.0156 = 1.2636 and its register value is 124.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0x7C;
            RegistorGainMapping gainMapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainMapping.RegistorValue;
            currentGain = gainMapping.CurrentGain;
        }

        /// <summary>
        /// The register value is used directly as the step. Values above the last step (171 in the
        /// default table) are clamped to it, but negative values are not clamped.
        /// </summary>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        /// <summary>
        /// Builds 172 steps, each with a register value equal to its step index. Steps 0 to 85 rise
        /// by 0.00525 per step, from 0.2205 to 0.66675; from step 86 on, the gain is (i − 43) ×
        /// 0.0156, running from 0.6708 up to 1.9968 at step 171.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo result = new CurrentGainStepInfo();
            result.TotalStep = 0xAC;
            for (int i = 0; i < result.TotalStep; i++)
            {
                RegistorGainMapping gainMapping = new RegistorGainMapping();

                gainMapping.RegistorValue = i;

                if (i <= 0x55)
                {
                    gainMapping.CurrentGain = 0.2205f + i * 0.00525f;
                }
                else
                {
                    gainMapping.CurrentGain = (i + 0x54 - 0x7f) * 0.0156f;
                }

                result.GainStepMapping.Add(i, gainMapping);
            }
            return result;
        }

        /// <summary>
        /// Both outputs stay 0 if no table is set. With the default table the minimum is 0.2205 and
        /// the maximum 1.9968, since the table's gain grows with the step.
        /// </summary>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0f;
            minGain = 0f;
            if (_currentGainStepInfo != null)
            {
                int totalStep = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalStep - 1].CurrentGain;
            }
        }

        /// <summary>
        /// Current gain goes out as a single command that carries the whole 736-byte special group
        /// from GetSpecialGroupBytes to the special register address.
        /// </summary>
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            List<RegisterCmdInfo> result = new List<RegisterCmdInfo>()
            {
                new RegisterCmdInfo()
                {
                    Address = new ChipCommonData.RegisterAddress{HightAddress =0x1B00,LowAddress = 0x0000},
                    RegisterData = this.GetSpecialGroupBytes(),
                    RegisterType = RegisterGroupType.SpecialGroup
                }
            };

            return result;
        }

        #endregion

        #region 检点模块
        public PointDetectParameter PointDetectParameter { get; set; }

        public List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo()
        {
            return null;
        }

        public List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds()
        {
            return null;
        }

        #endregion

        #region 扩展属性克隆、存取投接收数据流
        /// <summary>
        /// Copies the bad-point mode and enable bits first, then copies each bank through its own
        /// CopyTo. The chain stops at the first bank that fails and returns false, and any banks
        /// before it have already been copied into the target.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null || !(obj is ChipICND3065RGBVExtendProperty))
            {
                return false;
            }

            ChipICND3065RGBVExtendProperty prop = (ChipICND3065RGBVExtendProperty)obj;

            prop.BadPointEnhanceMode = this.BadPointEnhanceMode;
            prop.BadPointEnhanceModeEn = this.BadPointEnhanceModeEn;

            if (!this.RedProperty.CopyTo(prop.RedProperty) || !this.GreenProperty.CopyTo(prop.GreenProperty) || !this.BlueProperty.CopyTo(prop.BlueProperty) || !this.VRedProperty.CopyTo(prop.VRedProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null, not a partly copied object, when CopyTo fails.
        /// </summary>
        public override object Clone()
        {
            ChipICND3065RGBVExtendProperty prop = new ChipICND3065RGBVExtendProperty();
            if (!this.CopyTo(prop))
            {
                return null;
            }
            return prop;
        }

        /// <summary>
        /// Needs a buffer of at least 256 bytes; the highest offset written is 250. Only
        /// chip-specific offsets are filled, and the rest of the caller's buffer stays as it was.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            // Driver function code; it is the same 0x23 that ChipICND3065Info.DriverFunction
            // reports.
            data[35] = 0x23;

            // SubFields is narrowed to a single byte here.
            data[59] = (byte)scanProperty.SubFields;//=BlockCount;

            //刷新时钟倍数
            data[60] = RedProperty.GclkFreqP;
            data[61] = RedProperty.GclkFreqM;
            data[62] = RedProperty.GclkFreqN;

            //最大灰阶

            data[93] = (byte)scanProperty.MaxGammaValue;
            // MaxGammaValue is stored low byte first, across bytes 93 and 94.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // Three fixed patterns follow, each made of three 2-byte pairs: bytes 141 to 146, 234
            // to 239 and 245 to 250.
            int itemp = 141;
            //17
            for (int index = 0; index < 6; index += 2)
            {
                data[itemp + index] = 0xAA;
                data[itemp + index + 1] = 0x00;
            }
            //18
            itemp = 234;
            for (int index = 0; index < 6; index += 2)
            {
                data[itemp + index] = 0xAA;
                data[itemp + index + 1] = 0x01;
            }
            itemp = 245;
            for (int index = 0; index < 6; index += 2)
            {
                data[itemp + index] = 0x55;
                data[itemp + index + 1] = 0x00;
            }

            //GCLK延迟 106 107
            data[106] = GetMySpecialGroupBytesGreen(36)[0];
            // Together with the line above, green register 36 fills bytes 106 and 107; blue and
            // red register 36 follow at 108–109 and 111–112, and byte 110 is left unwritten.
            data[107] = GetMySpecialGroupBytesGreen(36)[1];

            //GCLK延迟 108
            data[108] = GetMySpecialGroupBytesBlue(36)[0];
            data[109] = GetMySpecialGroupBytesBlue(36)[1];

            //GCLK延迟
            data[111] = GetMySpecialGroupBytesRed(36)[0];
            data[112] = GetMySpecialGroupBytesRed(36)[1];

            //坏点相关定义
            itemp = 113;
            // Every branch of GetBadPointRegValue returns 8 bytes, so bytes 113 to 120 are
            // written.
            int index2 = 0;
            foreach (byte by in this.GetBadPointRegValue())
            {
                data[itemp + index2] = by;
                index2++;
            }

            return true;
        }

        /// <summary>
        /// Reads back only the sub-field count, the three GCLK frequency bytes and the maximum grey
        /// value, and stores them on the board property rather than in the register banks; the
        /// chip-specific bytes that ToArray writes are not parsed.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 256)
            {
                return false;
            }

            scanProperty.SubFields = data[59];//=BlockCount;

            //刷新时钟倍数
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];

            //最大灰阶
            scanProperty.MaxGammaValue = data[93] | (data[94] << 8);

            return true;
        }
        #endregion

        #region 芯片的特有的方法
        /// <summary>
        /// Mode 0 passes through register 19 from all four banks; modes 1 and 2, and any other
        /// value, use fixed records whose fourth pair is zero.
        /// </summary>
        private byte[] GetBadPointRegValue()
        {
            if (BadPointEnhanceMode == 0)
            {
                return GetMySpecialGroupBytes(19);
            }
            if (BadPointEnhanceMode == 1)
            {
                return new byte[] { 0x39, 0x1C, 0x39, 0x1C, 0x39, 0x1C, 0x00, 0x00 };
            }
            else if (BadPointEnhanceMode == 2)
            {
                return new byte[] { 0x72, 0x1C, 0x72, 0x1C, 0x72, 0x1C, 0x00, 0x00 };
            }
            else
            {
                return new byte[] { 0xB9, 0x1C, 0xB9, 0x1C, 0xB9, 0x1C, 0x00, 0x00 };
            }
        }

        /// <summary>
        /// 扩展属性RGBMASK一起操作
        /// </summary>
        /// <param name="action"></param>
        private void RGBApply(Action<ChipICND3065ExtendProperty> action)
        {
            // A null action is skipped on every bank, and VRed is never passed to the action.
            action?.Invoke(RedProperty);
            action?.Invoke(BlueProperty);
            action?.Invoke(GreenProperty);
        }

        /// <summary>
        /// 写寄存器默认值 
        /// </summary>
        /// <param name="reg">寄存器号 </param>
        /// <param name="r">R值 </param>
        /// <param name="g">G值 </param>
        /// <param name="b">B值 </param>
        private void RGBApplyByRegIndex(int reg, ushort r, ushort g, ushort b)
        {
            RedProperty.RegValue[reg] = r;
            GreenProperty.RegValue[reg] = g;
            BlueProperty.RegValue[reg] = b;
        }

        /// <summary>
        /// 写寄存器默认值
        /// </summary>
        /// <param name="reg">寄存器号 </param>
        /// <param name="val">R=G=B值 </param>
        private void RGBApplyByRegIndex(int reg, ushort val)
        {
            RedProperty.RegValue[reg] = val;
            GreenProperty.RegValue[reg] = val;
            BlueProperty.RegValue[reg] = val;
        }
        #endregion
    }
}
