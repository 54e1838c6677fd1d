/*
 * Holds the ICND2168 register image as four per-channel property objects (red, green, blue and
 * VRed). It exposes chip settings as properties that read from the red or VRed copy and write to
 * the copies that belong to them. GetSpecialGroupBytes packs the image into a 384-byte interleaved
 * block, FromSpecialGroupBytes parses it back, and GetCurrentGainSendCmds sends it as one command.
 * The current-gain members use a 172-step table that the constructor builds. ToArray and FromArray
 * exchange a few fields with a scan-board parameter array at fixed offsets.
 */
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ProtocolEnum.ProtocolSendCard;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflect]
    public class ChipICND2168RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip
    {
        /// <summary>
        /// Red is the channel that almost every getter reads. The packed block stores the four
        /// channels per register in the order red, green, blue, VRed.
        /// </summary>
        public ChipICND2168ExtendProperty RedProperty = new ChipICND2168ExtendProperty();
        public ChipICND2168ExtendProperty BlueProperty = new ChipICND2168ExtendProperty();
        public ChipICND2168ExtendProperty GreenProperty = new ChipICND2168ExtendProperty();
        /// <summary>
        /// VRed is never written by RGBApply, RGBApplyByRegIndex or InitRegBadPoint. Here it only
        /// holds the flags in register 0 bits 0..2 and the mode in register 1 bits 1..0.
        /// </summary>
        public ChipICND2168ExtendProperty VRedProperty = new ChipICND2168ExtendProperty();

        /// <summary>
        /// Each pair maps the raw 3-bit field in register 10 (Item1) to the level the property
        /// exposes (Item2): raw 0, 2, 4, 6 and 7 map to levels 0 to 4.
        /// </summary>
        private readonly List<Tuple<byte, byte>> LowGrayUniformityTuples = new List<Tuple<byte, byte>>
        {
           new Tuple<byte, byte>(0x00,0x00),
           new Tuple<byte, byte>(0x02,0x01),
           new Tuple<byte, byte>(0x04,0x02),
           new Tuple<byte, byte>(0x06,0x03),
           new Tuple<byte, byte>(0x07,0x04),
        };
        /// <summary>
        ///寄存器大小 
        /// </summary>
        public const int REG_LENGTH = 48;

        /// <summary>
        /// 坏点寄存器大小
        /// </summary>
        public const int RegBadPointLength = 7;

        /// <summary>
        /// The gain table is built once here into _currentGainStepInfo. GetDefaultGain,
        /// GetStepCurrentGain and GetGainRange read it, and they would fail or return zeros without
        /// it.
        /// </summary>
        public ChipICND2168RGBVExtendProperty()
        {
            ChipType = new ChipType(285);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        //全局-寄存器
        #region 全局-寄存器


        /// <summary>
        /// 总级数 = GclkNum*4
        /// </summary>
        public ushort GclkNum
        {
            // The value round-trips only in steps of 4. Setting 1023 stores 255 through integer
            // division, and reading then gives 1020.
            get { return (ushort)(RedProperty.GclkNumber * 4); }
            set
            {
                RGBApply(X => { X.GclkNumber = value / 4; });
            }
        }

        /// <summary>
        /// 每Ref级数
        /// </summary>
        public ushort RefNumPerVs
        {
            // As with the other RGB-wide settings, the value is read from red only, so a differing
            // green or blue value stays hidden until the next write overwrites all three.
            get { return RedProperty.RefreshTheNumberOfClusters; }
            set
            {
                RGBApply(X =>
                {
                    X.RefreshTheNumberOfClusters = value;
                });
            }
        }

        /// <summary>
        /// 反峰优化
        /// </summary>
        public ScanType ScanType
        {
            get { return RedProperty.ScanType; }

            set
            {
                RGBApply(X => { X.ScanType = value; });
            }
        }

        /// <summary>
        /// 低灰度均匀性
        /// </summary>
        public byte LowGrayUniformity
        {
            get
            {
                // The raw bits 7..5 of red register 10 are translated to a level. A raw value
                // missing from the table, such as 3, reads as 0.
                return GetOrSetLowGrayUniformity((byte)RedProperty.RegValue[10].GetBitsValue(7, 5), true);
            }
            set
            {
                // The level is translated back to raw bits and written into register 10 of red,
                // green and blue. An unknown level, such as 5, writes raw 0.
                RedProperty.RegValue[10] = (RedProperty.RegValue[10].SetBitsValue(7, 5, GetOrSetLowGrayUniformity(value, false)));
                GreenProperty.RegValue[10] = (GreenProperty.RegValue[10].SetBitsValue(7, 5, GetOrSetLowGrayUniformity(value, false)));
                BlueProperty.RegValue[10] = (BlueProperty.RegValue[10].SetBitsValue(7, 5, GetOrSetLowGrayUniformity(value, false)));
            }
        }

        /// <summary>
        /// 坏点消除
        /// </summary>
        public bool RemoveBadPointsEnabled
        {
            get
            {
                // The flag is bit 1 of register 16. It is read from red and written to red, green
                // and blue.
                return RedProperty.RegValue[16].GetBitsValue(1, 1) == 0x01;
            }
            set
            {
                RedProperty.RegValue[16] = RedProperty.RegValue[16].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
                GreenProperty.RegValue[16] = GreenProperty.RegValue[16].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
                BlueProperty.RegValue[16] = BlueProperty.RegValue[16].SetBitsValue(1, 1, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 坏点消除模式
        /// </summary>
        public byte RemoveBadPointsMode
        {
            get
            {
                // Only VRed register 1 holds the mode, so the RGB copies are not touched.
                return (byte)VRedProperty.RegValue[1].GetBitsValue(1, 0);
            }
            set
            {
                VRedProperty.RegValue[1] = (VRedProperty.RegValue[1].SetBitsValue(1, 0, value));
            }
        }

        /// <summary>
        /// 动态电流校正
        /// </summary>
        public bool CurrentVerifiCationMode
        {
            get
            {
                return RedProperty.CurrentVerifiCationMode;
            }
            set
            {
                RGBApply(X => { X.CurrentVerifiCationMode = value; });
            }
        }

        /// <summary>
        /// PWM消颤器
        /// </summary>
        public bool GridentOptimization
        {
            get { return RedProperty.GridentOptimization; }
            set
            {
                RGBApply(X => { X.GridentOptimization = value; });
            }
        }

        /// <summary>
        /// GCLK时钟原频率P
        /// </summary>
        public byte GclkFreqP
        {
            // ToArray also copies the red GclkFreqP, GclkFreqM and GclkFreqN into bytes 60..62 of
            // the scan-board array.
            get { return RedProperty.GclkFreqP; }
            set
            {
                RGBApply(X => { X.GclkFreqP = value; });
            }
        }

        /// <summary>
        /// GCLK时钟原频率M
        /// </summary>
        public byte GclkFreqM
        {
            get { return RedProperty.GclkFreqM; }
            set
            {
                RGBApply(X => { X.GclkFreqM = value; });
            }
        }

        /// <summary>
        ///  GCLK时钟原频率N
        /// </summary>
        public byte GclkFreqN
        {
            get { return RedProperty.GclkFreqN; }
            set
            {
                RGBApply(X => { X.GclkFreqN = value; });
            }
        }

        /// <summary>
        ///  是否是极简模式
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {

                // Bit 0 of VRed register 0. GclkNumberEn and FractionalFrequencyProEn use bits 1
                // and 2 of the same register, so each setter changes only its own bit.
                return VRedProperty.RegValue[0].GetBitsValue(0, 0) == 1;
            }
            set { VRedProperty.RegValue[0] = VRedProperty.RegValue[0].SetBitsValue(0, 0, (byte)(value ? 1 : 0)); }
        }


        /// <summary>
        /// Gclk总级数配置使能
        /// </summary>
        public bool GclkNumberEn
        {
            get
            {
                // ChipICND2168Caculator.GetGclkInfoByPartNumPerRef reads this flag to decide
                // whether GclkNumber × 4 overrides the SubFields buckets.
                return VRedProperty.RegValue[0].GetBitsValue(1, 1) > 0 ? true : false;
            }
            set { VRedProperty.RegValue[0] = (VRedProperty.RegValue[0].SetBitsValue(1, 1, (ushort)(value ? 1 : 0))); }

        }

        /// <summary>
        /// 分频配置使能
        /// </summary>
        public bool FractionalFrequencyProEn
        {
            get
            {
                return VRedProperty.RegValue[0].GetBitsValue(2, 2) > 0 ? true : false;
            }
            set { VRedProperty.RegValue[0] = (VRedProperty.RegValue[0].SetBitsValue(2, 2, (ushort)(value ? 1 : 0))); }

        }


        /// <summary>
        /// flag true maps a raw field to a level, and flag false maps a level to a raw field. Both
        /// search the table linearly and return the first match.
        /// </summary>
        private byte GetOrSetLowGrayUniformity(byte val, bool flag)
        {

            if (flag)
            {
                var mappingItem = LowGrayUniformityTuples.FirstOrDefault(x => x.Item1 == val);
                if (mappingItem != null)
                {
                    return mappingItem.Item2;
                }
            }
            else
            {
                var mappingItem = LowGrayUniformityTuples.FirstOrDefault(x => x.Item2 == val);
                if (mappingItem != null)
                {
                    return mappingItem.Item1;
                }
            }

            // Reached when no pair matches, so unknown inputs in either direction become 0.
            return 0;
        }



        #endregion

        #region 扩展属性设置

        /// <summary>
        /// 特殊寄存器大小Hard
        /// </summary>
        public int SpecialDataLen
        {
            // 48 registers × 4 channels × 2 bytes = 384, which is the size GetSpecialGroupBytes
            // fills and FromSpecialGroupBytes requires.
            get { return 48 * 8; }
        }


        /// <summary>
        /// Set by the constructor and by the CurrentGainStepInfo setter. The gain lookup methods
        /// read it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        /// <summary>
        /// 特殊寄存器地址2字节高地址Soft
        /// </summary>
        public uint SpecialRegisterAddr
        {
            // The upper 16 bits, 0x1B00, match the high address that GetCurrentGainSendCmds puts
            // on its command.
            get { return 0x1B000000; }
        }

        /// <summary>
        /// 得到特殊寄存器数据Soft
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Each register takes 8 consecutive bytes, low byte first per channel. For example,
            // register 2 fills bytes 16..23: red at 16–17, green at 18–19, blue at 20–21 and VRed
            // at 22–23.
            byte[] retDat = new byte[SpecialDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                retDat[i * 4 * 2 + 0] = (byte)RedProperty.RegValue[i];
                retDat[i * 4 * 2 + 1] = (byte)(RedProperty.RegValue[i] >> 8);
                retDat[i * 4 * 2 + 2] = (byte)GreenProperty.RegValue[i];
                retDat[i * 4 * 2 + 3] = (byte)(GreenProperty.RegValue[i] >> 8);
                retDat[i * 4 * 2 + 4] = (byte)BlueProperty.RegValue[i];
                retDat[i * 4 * 2 + 5] = (byte)(BlueProperty.RegValue[i] >> 8);
                retDat[i * 4 * 2 + 6] = (byte)VRedProperty.RegValue[i];
                retDat[i * 4 * 2 + 7] = (byte)(VRedProperty.RegValue[i] >> 8);
            }

            return retDat;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            // Null input or input shorter than 384 bytes is rejected before any register changes.
            // Bytes beyond 384 are ignored.
            if (data == null ||
                data.Length < SpecialDataLen)
            {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // This is the exact inverse of the packing in GetSpecialGroupBytes, rebuilding
                // each 16-bit value from its low and high byte.
                RedProperty.RegValue[i] = (ushort)(data[i * 2 * 4 + 0] | data[i * 2 * 4 + 1] << 8);
                GreenProperty.RegValue[i] = (ushort)(data[i * 2 * 4 + 2] | data[i * 2 * 4 + 3] << 8);
                BlueProperty.RegValue[i] = (ushort)(data[i * 2 * 4 + 4] | data[i * 2 * 4 + 5] << 8);
                VRedProperty.RegValue[i] = (ushort)(data[i * 2 * 4 + 6] | data[i * 2 * 4 + 7] << 8);
            }
            return true;
        }
        #endregion

        #region 默认属性设置
        /// <summary>
        /// 设置寄存器默认值Hard
        /// </summary>
        /// <returns></returns>
        public override void SetChipRegisterDefaultValue()
        {
            // Defaults cover registers 0..46 of red, green and blue only. Register 47 and all of
            // VRed keep whatever values they already hold.
            RGBApplyByRegIndex(0, 0x027F);
            RGBApplyByRegIndex(1, 0x0323);
            RGBApplyByRegIndex(2, 0x0402);
            RGBApplyByRegIndex(3, 0x0507);
            RGBApplyByRegIndex(4, 0x0602);
            RGBApplyByRegIndex(5, 0x0720);
            // Registers 6, 8, 19, 20, 22, 23, 24 and 25 use the three-value overload, which gives
            // red, green and blue their own defaults.
            RGBApplyByRegIndex(6, 0x0C20, 0x0C1E, 0x0C1D);
            RGBApplyByRegIndex(7, 0x0D02);
            RGBApplyByRegIndex(8, 0x0E05, 0x0E06, 0x0E06);
            RGBApplyByRegIndex(9, 0x0F01);
            RGBApplyByRegIndex(10, 0x10DF);
            RGBApplyByRegIndex(11, 0x1121);
            RGBApplyByRegIndex(12, 0x1201);
            RGBApplyByRegIndex(13, 0x1300);
            RGBApplyByRegIndex(14, 0x1400);
            RGBApplyByRegIndex(15, 0x1500);
            RGBApplyByRegIndex(16, 0x1600);
            RGBApplyByRegIndex(17, 0x1700);
            RGBApplyByRegIndex(18, 0x1810);
            RGBApplyByRegIndex(19, 0x1910, 0x1940, 0x19F0);
            RGBApplyByRegIndex(20, 0x1B00, 0x1B40, 0x1B00);
            RGBApplyByRegIndex(21, 0x1CD0);
            RGBApplyByRegIndex(22, 0x1D5A, 0x1D5A, 0x1D9A);
            RGBApplyByRegIndex(23, 0x1E40, 0x1E43, 0x1E48);
            RGBApplyByRegIndex(24, 0x1F00, 0x1F20, 0x1F20);
            RGBApplyByRegIndex(25, 0x2008, 0x2008, 0x2010);
            RGBApplyByRegIndex(26, 0x2101);
            RGBApplyByRegIndex(27, 0x221C);
            RGBApplyByRegIndex(28, 0x2300);
            RGBApplyByRegIndex(29, 0x2400);
            RGBApplyByRegIndex(30, 0x2502);
            RGBApplyByRegIndex(31, 0x26AA);
            RGBApplyByRegIndex(32, 0x27AA);
            RGBApplyByRegIndex(33, 0x2800);
            RGBApplyByRegIndex(34, 0x2900);
            RGBApplyByRegIndex(35, 0x2A00);
            RGBApplyByRegIndex(36, 0x2B00);
            RGBApplyByRegIndex(37, 0x7000);
            RGBApplyByRegIndex(38, 0x7100);
            RGBApplyByRegIndex(39, 0x7200);
            RGBApplyByRegIndex(40, 0x7300);
            RGBApplyByRegIndex(41, 0x7400);
            RGBApplyByRegIndex(42, 0xF000);
            RGBApplyByRegIndex(43, 0xF100);
            RGBApplyByRegIndex(44, 0xF200);
            RGBApplyByRegIndex(45, 0xF300);
            RGBApplyByRegIndex(46, 0xF600);

            // Fills all 7 bad-point entries (RegBadPointLength) of red, green and blue with the
            // same values.
            InitRegBadPoint(0, 0x00AA);
            InitRegBadPoint(1, 0x01AA);
            InitRegBadPoint(2, 0x1C0D);
            InitRegBadPoint(3, 0x1601);
            InitRegBadPoint(4, 0x0E80);
            InitRegBadPoint(5, 0x1602);
            InitRegBadPoint(6, 0x0E00);
        }

        #endregion

        #region ICurrentGainChip Members
        [XmlIgnore]
        public int RedGain
        {
            get { return RedProperty.Gain; }
            set
            {
                // The int is cast to ushort without a range check, so values outside 0..65535 are
                // stored with their upper bits dropped.
                RedProperty.Gain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return GreenProperty.Gain; }
            set
            {
                GreenProperty.Gain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int BlueGain
        {
            get { return BlueProperty.Gain; }
            set
            {
                BlueProperty.Gain = (ushort)value;
            }
        }
        [XmlIgnore]
        public int VRedGain
        {
            get { return VRedProperty.Gain; }
            set
            {
                VRedProperty.Gain = (ushort)value;
            }
        }

        [XmlIgnore]
        public int GainMappingScale { get; set; }


        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            // The getter builds a fresh default table on every read and does not return the stored
            // field, so a table assigned through the setter affects only the lookup methods.
            get { return CreateDefineCurrentGainStepInfo(); }
            set { _currentGainStepInfo = value; }
        }

        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            // Current = 0.6 × gain × 24000 / resistance. For example, gain 1.0 with resistance
            // 2000 gives 7.2. A resistance of 0 gives infinity.
            return 0.6f * currentGain * 24 * 1000 / resitanceValue;
        }

        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            // This is the algebraic inverse of GetCurrentFromGain: 7.2 × 2000 / 14400 returns 1.0.
            return current * resitanceValue / (0.6f * 24 * 1000);
        }

        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 107 falls in the upper segment of the table, so its gain is (107 + 21 − 64) ×
            // 0.0156 = 0.9984. The table must contain key 107.
            defalutStep = 107;
            RegistorGainMapping mapping = _currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = mapping.RegistorValue;
            currentGain = mapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value is used directly as the step. Values above the last step are
            // clamped; for example, 200 becomes 171 with gain 128 × 0.0156 = 1.9968.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepInfo = new CurrentGainStepInfo();
            stepInfo.TotalStep = 172;
            // Steps 0..85 rise by 0.00525 from 0.2, reaching 0.64625 at step 85. Steps 86..171 use
            // (i − 43) × 0.0156, so step 86 gives 0.6708.
            for (int i = 0; i < stepInfo.TotalStep; i++)
            {
                RegistorGainMapping mapping = new RegistorGainMapping();
                mapping.RegistorValue = i;
                if (i <= 85)
                {
                    mapping.CurrentGain = 0.2f + i * 0.00525f;
                }
                else
                {
                    mapping.CurrentGain = (i + 21 - 64) * 0.0156f;
                }
                stepInfo.GainStepMapping.Add(i, mapping);
            }
            return stepInfo;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            // Both outputs stay 0 when no table is stored. With the default table they become 0.2
            // and 1.9968.
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                int totalSte = _currentGainStepInfo.TotalStep;
                minGain = _currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = _currentGainStepInfo.GainStepMapping[totalSte - 1].CurrentGain;
            }
        }

        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Gain changes go out as one write holding the whole 384-byte register block, packed
            // at the moment of the call.
            return new List<RegisterCmdInfo>()
			{
                new RegisterCmdInfo() { 
                    Address = new RegisterAddress()
                    {
                        HightAddress = 0x1B00,
                        LowAddress = 0x00,
                    }, 
                    RegisterData = this.GetSpecialGroupBytes(), 
                    RegisterType = RegisterGroupType.OperationConfigRegisterWR, 
                }
            };
        }
        #endregion

        #region 克隆
        /// <summary>
        /// 将当前的特性写入传入的引用中
        /// </summary>
        /// <param name="obj"></param>
        public override bool CopyTo(object obj)
        {
            // Any other type, or null, returns false without touching the target.
            if (obj == null || !(obj is ChipICND2168RGBVExtendProperty))
            {
                return false;
            }
            ChipICND2168RGBVExtendProperty target = (ChipICND2168RGBVExtendProperty)obj;

            // Channels are copied in the order red, green, blue, VRed, and copying stops at the
            // first failure, so earlier channels may already be overwritten. Only these four
            // objects are copied.
            if (!this.RedProperty.CopyTo(target.RedProperty))
                return false;
            if (!this.GreenProperty.CopyTo(target.GreenProperty))
                return false;
            if (!this.BlueProperty.CopyTo(target.BlueProperty))
                return false;
            if (!this.VRedProperty.CopyTo(target.VRedProperty))
                return false;
            return true;
        }
        public override object Clone()
        {
            // The constructor gives the new instance its ChipType and gain table before CopyTo
            // fills the channels. Null is returned if copying fails.
            ChipICND2168RGBVExtendProperty dp = new ChipICND2168RGBVExtendProperty();
            if (!this.CopyTo(dp))
            {
                return null;
            }
            return dp;

        }

        #endregion

        #region 转换
        /// <summary>
        /// 从扫描板的相应属性转成数组,以便发往扫描板
        /// </summary>
        /// <param name="scanProperty"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // At least 256 bytes are required. Only the listed offsets are written, and all other
            // bytes keep their contents.
            if (data == null || data.Length < 256)
            {
                return false;
            }
            //公共部分
            data[35] = (byte)ScanDriveType.ICND2168_Gigabit;
            data[113] = (byte)scanProperty.SubFields;
            data[60] = this.RedProperty.GclkFreqP;
            data[61] = this.RedProperty.GclkFreqM;
            data[62] = this.RedProperty.GclkFreqN;

            // MaxGammaValue is stored little-endian in bytes 93 (low) and 94 (high).
            data[93] = (byte)scanProperty.MaxGammaValue;
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            int regIndex = 141;
            // Writes three fixed byte pairs at 141..146. The blocks at 234 and 245 repeat the same
            // layout with their own constants.
            for (int i = 0; i < 6; i += 2)
            {
                data[regIndex + i] = 0xAA;
                data[regIndex + i + 1] = 0x00;
            }

            regIndex = 234;
            for (int i = 0; i < 6; i += 2)
            {
                data[regIndex + i] = 0xaa;
                data[regIndex + i + 1] = 0x01;
            }


            regIndex = 245;
            for (int i = 0; i < 6; i += 2)
            {
                data[regIndex + i] = 0x55;
                data[regIndex + i + 1] = 0x00;
            }

            regIndex = 344;
            // The length test stops the loop before the array end. For a 256-byte array nothing is
            // written here, because offset 344 is out of range.
            for (int i = 0; i < 6 && regIndex + i + 1 < data.Length; i += 2)
            {
                data[regIndex + i] = 0x55;
                data[regIndex + i + 1] = 0x01;
            }

            return true;
        }

        /// <summary>
        /// 从扫描板的数组转成扫描板的相应属性，以便扫描板正确设置
        /// </summary>
        /// <param name="data"></param>
        /// <param name="scanProperty"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Reads back SubFields, the three GCLK frequency bytes and MaxGammaValue from the
            // offsets ToArray writes. The driver byte and the fixed patterns are not read.
            if (data == null || data.Length < 256)
            {
                return false;
            }

            scanProperty.SubFields = data[113];
            scanProperty.GclkFreqP = data[60];
            scanProperty.GclkFreqM = data[61];
            scanProperty.GclkFreqN = data[62];
            scanProperty.MaxGammaValue = data[93]
                | data[94] << 8;

            return true;
        }

        #endregion
        /// <summary>
        /// 是否是第二代芯片，要兼顾应用层（根据芯片设计的单板属性决定）和底层的差异（兼容处理）
        /// </summary>
        public override bool IsUseNewModule
        {
            get { return true; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        #region private method
        /// <summary>
        /// 芯片属性R、G、DATA允许用户修改
        /// </summary>
        /// <param name="action"></param>
        private void RGBApply(Action<ChipICND2168ExtendProperty> action)
        {
            // Applies the action to red, blue and green in that order, and never to VRed. A null
            // action does nothing.
            if (action != null) action(this.RedProperty);
            if (action != null) action(this.BlueProperty);
            if (action != null) action(this.GreenProperty);
        }

        /// <summary>
        /// 芯片属性R、G、DATA允许用户修改，根据RGB寄存器索引传入其对应值
        /// </summary>
        private void RGBApplyByRegIndex(int reg, ushort r, ushort g, ushort b)
        {
            // Writes one register index in the red, green and blue copies, with a separate value
            // for each.
            RedProperty.RegValue[reg] = r;
            GreenProperty.RegValue[reg] = g;
            BlueProperty.RegValue[reg] = b;
        }

        private void RGBApplyByRegIndex(int reg, ushort val)
        {
            RedProperty.RegValue[reg] = val;
            GreenProperty.RegValue[reg] = val; ;
            BlueProperty.RegValue[reg] = val; ;
        }

        /// <summary>
        /// 芯片坏点寄存器
        /// </summary>
        private void InitRegBadPoint(int regBadPointIndex, ushort val)
        {
            // Writes the same bad-point value into red, green and blue; VRed is not touched.
            RedProperty.RegBadPoint[regBadPointIndex] = val;
            GreenProperty.RegBadPoint[regBadPointIndex] = val;
            BlueProperty.RegBadPoint[regBadPointIndex] = val;
        }
        #endregion
    }
}
